// Stand-in for the UI-test framework and its Silverlight combo box controls, which no registry
// serves: a browser that reads XHTML pages from a site folder, in which each <object> holding
// XAML is one Silverlight app. Only what the coded steps, Pages, the example and the tests use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Silverlight;

namespace ArtOfTest.WebAii.Controls.HtmlControls.HtmlAsserts { }
namespace ArtOfTest.WebAii.Design.Execution { }
namespace ArtOfTest.WebAii.Win32.Dialogs { }
namespace ArtOfTest.Common.UnitTesting { }

namespace ArtOfTest.WebAii.Design
{
    public class CodedStepAttribute : Attribute
    {
        /// <summary>
        /// The description is ignored in this stub; the framework's attribute keeps it as the
        /// step's description.
        /// </summary>
        public CodedStepAttribute(string description)
        {
        }

        public bool RequiresSilverlight { get; set; }
    }
}

namespace ArtOfTest.WebAii.TestTemplates
{
    using ArtOfTest.WebAii.Core;

    public class BaseWebAiiTest
    {
        public Browser ActiveBrowser
        {
            get { return Manager.Current.ActiveBrowser; }
        }
    }
}

namespace ArtOfTest.WebAii.Core
{
    public class Manager
    {
        public Manager(string siteFolder)
        {
            ActiveBrowser = new Browser(siteFolder);
            Current = this;
        }

        public static Manager Current { get; private set; }

        public Browser ActiveBrowser { get; }
    }

    public class Browser
    {
        private readonly string _siteFolder;

        internal Browser(string siteFolder)
        {
            _siteFolder = siteFolder;
        }

        public Find Find { get; private set; }

        internal List<SilverlightApp> Apps { get; private set; }

        public void NavigateTo(string url)
        {
            XDocument page = XDocument.Load(Path.Combine(_siteFolder, new Uri(url).AbsolutePath.TrimStart('/')));
            Find = new Find(page.Root, this, FindStrategy.WhenNotVisibleReturnNothing);
            // No plugin runs here: every <object> that has child elements counts as one
            // Silverlight app, in page order, and its first child is taken as the app's visual
            // tree.
            Apps = page.Descendants().Where(e => e.Name.LocalName == "object" && e.HasElements)
                .Select(o => new SilverlightApp(new VisualFind(o.Elements().First(), this, FindStrategy.WhenNotVisibleReturnNothing)))
                .ToList();
        }
    }

    public enum FindStrategy
    {
        WhenNotVisibleReturnNothing,
        WhenNotVisibleReturnElementProxy
    }

    /// <summary>
    /// Finds elements below Root with find expressions: "key=value" clauses that an element must
    /// all meet, where "|" goes on inside the element found by the clauses before it.
    /// </summary>
    public class Find
    {
        internal Find(XElement root, Browser owner, FindStrategy strategy)
        {
            Root = root;
            Owner = owner;
            Strategy = strategy;
        }

        internal XElement Root { get; }

        internal Browser Owner { get; }

        public FindStrategy Strategy { get; set; }

        internal IEnumerable<XElement> All(params string[] expression)
        {
            XElement scope = Root;
            int start = 0;
            for (int bar = Array.IndexOf(expression, "|"); bar >= 0; bar = Array.IndexOf(expression, "|", start))
            {
                scope = Matches(scope, expression[start..bar]).FirstOrDefault();
                if (scope == null)
                {
                    return Enumerable.Empty<XElement>();
                }
                start = bar + 1;
            }
            return Matches(scope, expression[start..]);
        }

        private IEnumerable<XElement> Matches(XElement scope, string[] clauses)
        {
            return scope.DescendantsAndSelf().Where(e => IsVisible(e) && clauses.All(c => Meets(e, c)));
        }

        private static bool Meets(XElement e, string clause)
        {
            string key = clause.Substring(0, clause.IndexOf('='));
            string value = key.Equals("tagname", StringComparison.OrdinalIgnoreCase) || key.Equals("XamlTag", StringComparison.OrdinalIgnoreCase)
                ? e.Name.LocalName : Element.Attribute(e, key);
            return string.Equals(value, clause.Substring(key.Length + 1), StringComparison.OrdinalIgnoreCase);
        }

        private bool IsVisible(XElement e)
        {
            return Strategy == FindStrategy.WhenNotVisibleReturnElementProxy
                || !e.AncestorsAndSelf().Any(a => "Collapsed".Equals(Element.Attribute(a, "Visibility"), StringComparison.OrdinalIgnoreCase));
        }

        internal T Wrap<T>(XElement node) where T : Element, new()
        {
            return new T { Node = node, Find = new VisualFind(node, Owner, Strategy) };
        }

        internal T Get<T>(string[] expression) where T : Element, new()
        {
            XElement node = All(expression).FirstOrDefault()
                ?? throw new InvalidOperationException("No element matches '" + string.Join("', '", expression) + "'.");
            return Wrap<T>(node);
        }
    }

    /// <summary>
    /// Base of the HTML and XAML elements that a find returns. Its Find searches inside it, with
    /// the strategy of the find that returned it.
    /// </summary>
    public class Element
    {
        internal XElement Node { get; set; }

        public VisualFind Find { get; internal set; }

        public Browser OwnerBrowser
        {
            get { return Find.Owner; }
        }

        public string Text
        {
            get { return TextOf(Node); }
        }

        internal static string TextOf(XElement e)
        {
            return Attribute(e, "Text") ?? Attribute(e, "Content");
        }

        internal static string Attribute(XElement e, string name)
        {
            return e.Attributes().FirstOrDefault(a => a.Name.LocalName.Equals(name, StringComparison.OrdinalIgnoreCase))?.Value;
        }
    }

    public class HtmlPage
    {
        private readonly Find _find;

        public HtmlPage(string url, Find find)
        {
            _find = find;
        }

        public T Get<T>(params string[] expression) where T : Element, new()
        {
            return _find.Get<T>(expression);
        }
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlControl : Core.Element
    {
    }
}

namespace ArtOfTest.WebAii.Silverlight
{
    using ArtOfTest.WebAii.Core;

    public class VisualFind : Find
    {
        internal VisualFind(XElement root, Browser owner, FindStrategy strategy) : base(root, owner, strategy)
        {
        }

        public Element ByTextContent(string text)
        {
            XElement node = All().FirstOrDefault(e => Element.TextOf(e) == text);
            return node == null ? null : Wrap<Element>(node);
        }
    }

    public class SilverlightApp
    {
        internal SilverlightApp(VisualFind find)
        {
            Find = find;
        }

        public VisualFind Find { get; }
    }

    public static class SilverlightAppFinder
    {
        public static IList<SilverlightApp> SilverlightApps(Browser browser)
        {
            return browser.Apps;
        }

        public static int GetSilverlightAppIndex(Browser browser, HtmlControl host)
        {
            return browser.Apps.FindIndex(app => app.Find.Root.Parent == host.Node);
        }
    }

    public class XamlElementContainer
    {
        private readonly VisualFind _find;

        public XamlElementContainer(VisualFind find)
        {
            _find = find;
        }

        public T Get<T>(params string[] expression) where T : Element, new()
        {
            return _find.Get<T>(expression);
        }
    }

    public class XamlFindExpression
    {
        /// <summary>
        /// The expression is ignored in this stub, unlike the framework's class, which parses it;
        /// finds here take the strings passed to Get directly.
        /// </summary>
        public XamlFindExpression(string[] expression)
        {
        }
    }
}

namespace ArtOfTest.WebAii.Silverlight.UI
{
    public class TextBlock : Core.Element
    {
    }
}

namespace Telerik.WebAii.Controls.Xaml
{
    using ArtOfTest.WebAii.Core;

    public class RadComboBox : Element
    {
        public IList<RadComboBoxItem> ItemElements
        {
            get { return Find.All("XamlTag=RadComboBoxItem").Select(Find.Wrap<RadComboBoxItem>).ToList(); }
        }

        public RadComboBoxItem SelectedItem
        {
            get
            {
                XElement node = Node.Descendants().FirstOrDefault(e => e.Attribute("IsSelected")?.Value == "True");
                return node == null ? null : Find.Wrap<RadComboBoxItem>(node);
            }
        }

        public void ToggleDropDown()
        {
            // Only an IsDropDownOpen attribute is flipped; the framework's control opens the
            // drop-down through the user interface.
            Node.SetAttributeValue("IsDropDownOpen", Node.Attribute("IsDropDownOpen")?.Value == "True" ? "False" : "True");
        }

        public void SelectItem(string text, bool exactMatch)
        {
            RadComboBoxItem item = ItemElements.FirstOrDefault(i => exactMatch ? i.Text == text : i.Text.Contains(text))
                ?? throw new InvalidOperationException("The combo box has no item '" + text + "'.");
            item.Select();
        }
    }

    public class RadComboBoxItem : Element
    {
        public string AutomationId
        {
            get { return Attribute(Node, "AutomationId"); }
        }

        public void Select()
        {
            XElement combo = Node.Ancestors().First(e => e.Name.LocalName == "RadComboBox");
            foreach (XElement item in combo.Descendants())
            {
                item.SetAttributeValue("IsSelected", null);
            }
            Node.SetAttributeValue("IsSelected", "True");
            combo.SetAttributeValue("IsDropDownOpen", "False");
        }
    }
}
