<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in for the app under test: its test page as XHTML, with the Silverlight app's XAML
     inside the <object>, as the stand-in browser of stubs/WebAii reads it. -->
<html xmlns="http://www.w3.org/1999/xhtml">
  <head><title>SilverlightApplication2</title></head>
  <body>
    <div id="silverlightControlHost">
      <object type="application/x-silverlight-2" width="100%" height="100%">
        <StackPanel>
          <TextBlock AutomationId="content" Text="Pick an item" />
          <RadComboBox AutomationId="combo">
            <RadComboBoxItem AutomationId="content" Content="new 1" />
            <RadComboBoxItem AutomationId="content" Content="new 2" />
            <RadComboBoxItem AutomationId="content" Content="    val1" />
            <RadComboBoxItem AutomationId="header" Content="new 4" />
            <RadComboBoxItem AutomationId="content" Content="new 4" Visibility="Collapsed" />
          </RadComboBox>
        </StackPanel>
      </object>
    </div>
  </body>
</html>
