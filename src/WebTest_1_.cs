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
    /// Summary description for WebTest_1_
    /// </summary>
    public partial class WebTest_1_ : BaseWebAiiTest
    {          
        /// <summary>
        /// This field stays null until Pages is first read. After that, every coded step in this
        /// test uses the same instance.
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
                // Pages is created lazily, on the first read of this property, and kept for the
                // rest of the test. It holds Manager.Current as it is at that first read.
                if (_pages == null) 
                {
                    _pages = new Pages(Manager.Current);
                }
                // Only the Pages wrapper is shared. The page, app and control objects reached
                // through it are created anew on each access.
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
        /// Bake action for 'radcombobox: selecting item '    val1''
        /// </summary>
        [CodedStep("radcombobox: selecting item '    val1'", RequiresSilverlight = true)]
        public void WebTest1_CodedStep()
        {
            #region Variable Declarations
            #endregion

            #region Baked actions

            // Each read of this property chain finds the host object on the page, the Silverlight
            // app and the combo box again. Nothing found by an earlier step is reused.
            Telerik.WebAii.Controls.Xaml.RadComboBox comboRadcombobox = this.Pages.SilverlightApplication2.SilverlightApp.ComboRadcombobox;

            // "radcombobox: selecting item '    val1'" produces code like this:
            comboRadcombobox.SelectItem("val1", false);

            #endregion
        }

        #endregion
    }
}
