// Plays the test runner's part: WebTest's coded steps in their recorded order, then WebTest_1_'s,
// on one browser over a site folder (the first argument, else stubs/site).
using ArtOfTest.WebAii.Core;
using Combobox;

new Manager(args.Length > 0 ? args[0] : "stubs/site");
try
{
    WebTest webTest = new WebTest();
    webTest.WebTest_CodedStep1();
    webTest.WebTest_CodedStep();
    Console.WriteLine("WebTest selected '" + webTest.Pages.SilverlightApplication2.SilverlightApp.ComboRadcombobox.SelectedItem?.Text + "'");

    WebTest_1_ webTest1 = new WebTest_1_();
    webTest1.WebTest1_CodedStep();
    Console.WriteLine("WebTest_1_ selected '" + webTest1.Pages.SilverlightApplication2.SilverlightApp.ComboRadcombobox.SelectedItem?.Text + "'");
    Console.WriteLine("Content: '" + webTest1.Pages.SilverlightApplication2.SilverlightApp.ContentTextblock.Text + "'");
    return 0;
}
catch (Exception e)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}
