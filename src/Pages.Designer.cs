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
	#region Pages classes

    /// <summary>
    /// Top level class containing inner pages and sub controls
    /// </summary>
    public partial class Pages
    {
        private Manager _manager;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="manager">Manager instance that owns this object</param>
        public Pages(Manager manager)
        {
            _manager = manager;
        }

        
        /// <summary>
        /// Define the html page
        /// </summary>
        public SilverlightApplication2Page SilverlightApplication2
        {
            get
            {
                return new SilverlightApplication2Page("http://localhost:11960/SilverlightApplication2TestPage.aspx", _manager.ActiveBrowser.Find);
            }
        }
        
        /// <summary>
        /// Define the html page
        /// </summary>
        public class SilverlightApplication2Page : HtmlPage
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="url">Url of the page</param>
            /// <param name="find">Find instance that knows how to find the page</param>
            public SilverlightApplication2Page(System.String url, Find find) : base(url, find)
            {
            }
            
            /// <summary>
            /// Define the app in the page
            /// </summary>
            public SilverlightAppElement SilverlightApp
            {
                get
                {
                    HtmlControl cont = Get<HtmlControl>("tagname=div", "id=silverlightControlHost", "|", "tagname=object");
                    int index = SilverlightAppFinder.GetSilverlightAppIndex(cont.OwnerBrowser, cont);
                    return new SilverlightAppElement(SilverlightAppFinder.SilverlightApps(cont.OwnerBrowser)[index].Find);
                }
            }
            
            /// <summary>
            /// Wrapper for ASP.NET ready XAML app host
            /// </summary>
            public class SilverlightAppElement : XamlElementContainer
            {
                /// <summary>
                /// Constructor
                /// </summary>
                /// <param name="find">Find object with strategy for this app</param>
                public SilverlightAppElement(VisualFind find) : base(find)
                {
                }
                
                /// <summary>
                /// Expression definitions
                /// </summary>
                public ExpressionDefinitions Expressions
                {
                    get
                    {
                        return new ExpressionDefinitions();
                    }
                }
                
                /// <summary>
                /// Define a RadComboBox control.
                /// </summary>
                public RadComboBox ComboRadcombobox
                {
                    get
                    {
                        return Get<RadComboBox>("AutomationId=combo", "XamlTag=radcombobox");
                    }
                }
                
                /// <summary>
                /// Define a TextBlock control.
                /// </summary>
                public TextBlock ContentTextblock
                {
                    get
                    {
                        return Get<TextBlock>("XamlTag=textblock", "AutomationId=content");
                    }
                }
                
                /// <summary>
                /// Expression definitions for better find performance
                /// </summary>
                public class ExpressionDefinitions
                {
                    /// <summary>
                    /// Define a RadComboBox control.
                    /// </summary>
                    public XamlFindExpression ComboRadcombobox = 
                        new XamlFindExpression(new string[] {"AutomationId=combo", "XamlTag=radcombobox"});
                    
                    /// <summary>
                    /// Define a TextBlock control.
                    /// </summary>
                    public XamlFindExpression ContentTextblock = 
                        new XamlFindExpression(new string[] {"XamlTag=textblock", "AutomationId=content"});
                }
            }
        }
    }

	#endregion
}
