using System;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts;
using ArtOfTest.WebAii.Silverlight;
using ArtOfTest.WebAii.Silverlight.UI;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using ArtOfTest.WebAii.Design.Execution;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.Win32;
using ArtOfTest.WebAii.Win32.Dialogs;
using ArtOfTest.Common.UnitTesting;
using Telerik.WebAii.Controls.Xaml;

namespace Combobox
{
	#region Fields for app : SilverlightApp

	/*
	
		Defined on: /SilverlightApplication2TestPage.aspx

			Page contains the follow child frames, which are NOT automatically
			included in the UIMap. If you need automatic recognition for a specific frame, 
			use the technique in Help->More Help->General Tips to explicitly include the frame
			using the AddContainer() call, and then Refresh the UIMap.

			Frames: 
	                                    


		Instructions to use:
		1) You can use the following path to access these elements directly in your tests:

		    this.Pages.SilverlightApplication2.SilverlightApp

		    Code completion should be available for child controls.

		2) You can also instantiate this class directly and pass in the XAML app on which
		to work.
	
	*/

	#endregion
	
    /// <summary>
    /// Summary description for WebTest
    /// </summary>
    public partial class WebTest : BaseWebAiiTest
    {          
        /// <summary>
        /// This field is set inside the drop-down step from the first Silverlight app found in the
        /// active browser. Its find strategy is the one changed and restored around the item
        /// search.
        /// </summary>
        private SilverlightApp app;

        /// <summary>
        /// This field is built on first use and then reused, so every step in this test shares one
        /// Pages object.
        /// </summary>
        private Pages _pages;
        
        /// <summary>
        /// Set of pages defined for this test. Pre-defines locator properties to help 
        /// facilitate coded steps.            
        /// </summary>
        public Pages Pages
        {
            get 
            {
                // Pages is built only once, when it is first read, and it takes the manager that
                // is current at that moment.
                if (_pages == null) 
                {
                    _pages = new Pages(Manager.Current);
                }
                // Each read of SilverlightApplication2 still creates a new page object, so
                // elements are looked up again on every access and are not cached here.
                return _pages;
            }
        }
                
        #region Coded steps for app : SilverlightApp

        /*

            Application : SilverlightApplication2 defined on 
                http://localhost:11960/SilverlightApplication2TestPage.aspx

            Use the 'Bake step in UI' action to map actions and inputs on these elements
            automatically. 
        */
        
        /// <summary>
        /// Bake action for 'radcombobox: drop down 'Open' action.'
        /// </summary>
        [CodedStep("radcombobox: drop down 'Open' action.", RequiresSilverlight = true)]
        public void WebTest_CodedStep()
        {
            #region Variable Declarations
            #endregion

            #region Baked actions

			// Retrieve Silverlight application located on the HTML Page
			app = SilverlightAppFinder.SilverlightApps(ActiveBrowser)[0];

			// value on which radcombo is selected
			string value = "new 4";

			// toggle dropdown
			this.Pages.SilverlightApplication2.SilverlightApp.ComboRadcombobox.ToggleDropDown();

			//Storing Silverlight app find strategy to use for the next search
			FindStrategy savedStrategy = app.Find.Strategy;

			//Use a find strategy that also returns elements not visible
			app.Find.Strategy = FindStrategy.WhenNotVisibleReturnElementProxy;

			// The list is walked only after the drop-down has been toggled open and the find
			// strategy switched, so that items outside the visible part of the list still come
			// back as proxies that can be tested and selected. An item matches only when it
			// contains the text held in value and its automation id is "content".
			try
			{
				foreach (RadComboBoxItem item in this.Pages.SilverlightApplication2.SilverlightApp.ComboRadcombobox.ItemElements)
				{
					// find item containing value to select on current coded step
					if (item.Find.ByTextContent(value) != null && 
						item.AutomationId.Equals("content"))
					{ 
						// select radcombobox item with value
						item.Select();
						// Only the first matching item is selected. Later items are not examined, even
						// if they would also match.
						break;
					}
				}
			}
			finally
			{
				// The strategy saved before the loop is put back whether or not an item matched,
				// so later searches in this app use the strategy they had before this step.
				app.Find.Strategy = savedStrategy;
			}

            #endregion
        }
    
        /// <summary>
        /// Bake action for 'Navigate to : 'http://localhost:11960/SilverlightApplication2TestPage.aspx''
        /// </summary>
        [CodedStep("Navigate to : 'http://localhost:11960/SilverlightApplication2TestPage.aspx'")]
        public void WebTest_CodedStep1()
        {
            #region Variable Declarations
            #endregion

            #region Baked actions

            // This navigation step opens the page that every element lookup through Pages expects.
            // The URL must match the one SilverlightApplication2 is built with.
            ActiveBrowser.NavigateTo("http://localhost:11960/SilverlightApplication2TestPage.aspx");

            #endregion
        }

        #endregion

    }
}
