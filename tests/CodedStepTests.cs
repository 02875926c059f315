/*
 * Tests that run the coded steps of WebTest and WebTest_1_ against copies of the site page, each
 * copy optionally with one piece of text replaced. Navigate writes the copy to a fresh temporary
 * folder, makes a Manager over it and runs WebTest's navigation step, so every test calls it
 * before any other step. The tests then check the combo box's selected item, that the find
 * strategy is the same after the step as before it, the error when no item holds the text, and
 * that Pages takes the app inside the host div.
 */
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Silverlight;
using Xunit;

// Manager.Current is static: the tests take turns with it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Combobox.Tests
{
    public class CodedStepTests
    {
        private const string PageName = "SilverlightApplication2TestPage.aspx";
        private const string HostDiv = "<div id=\"silverlightControlHost\">";

        // Opens stubs/site's page, with one piece of it replaced, through WebTest's navigation step.
        private static WebTest Navigate(string piece = null, string replacement = null)
        {
            // The unchanged page comes from the site folder beside the test binaries.
            string page = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "site", PageName));
            // Each call writes to a new folder, so one test's replacement never reaches another
            // test's page.
            string folder = Directory.CreateTempSubdirectory().FullName;
            // Replace changes every occurrence of piece; a piece that is absent leaves the page
            // unchanged.
            File.WriteAllText(Path.Combine(folder, PageName), piece == null ? page : page.Replace(piece, replacement));
            new Manager(folder);
            WebTest test = new WebTest();
            test.WebTest_CodedStep1();
            return test;
        }

        [Fact]
        public void WebTestSelectsTheCollapsedContentItemAndRestoresTheStrategy()
        {
            WebTest test = Navigate();
            // Read after navigation and before the step, so the last assertion shows the step
            // leaves the strategy as it found it.
            FindStrategy before = SilverlightAppFinder.SilverlightApps(test.ActiveBrowser)[0].Find.Strategy;

            test.WebTest_CodedStep();

            var selected = test.Pages.SilverlightApplication2.SilverlightApp.ComboRadcombobox.SelectedItem;
            Assert.Equal("new 4", selected.Text);
            // The visible "new 4" item before it has another automation id and is skipped.
            Assert.Equal("content", selected.AutomationId);
            Assert.Equal(before, SilverlightAppFinder.SilverlightApps(test.ActiveBrowser)[0].Find.Strategy);
        }

        [Fact]
        public void WebTestSelectsNothingWhenNoContentItemHoldsTheValueAndRestoresTheStrategy()
        {
            // Content followed directly by Visibility picks out only the content item, so the
            // visible "new 4" item keeps its value.
            WebTest test = Navigate("Content=\"new 4\" Visibility", "Content=\"new 5\" Visibility");
            FindStrategy before = SilverlightAppFinder.SilverlightApps(test.ActiveBrowser)[0].Find.Strategy;

            test.WebTest_CodedStep();

            Assert.Null(test.Pages.SilverlightApplication2.SilverlightApp.ComboRadcombobox.SelectedItem);
            Assert.Equal(before, SilverlightAppFinder.SilverlightApps(test.ActiveBrowser)[0].Find.Strategy);
        }

        [Fact]
        public void WebTest1SelectsTheItemHoldingVal1()
        {
            // Run only to open the page and set Manager.Current, which WebTest_1_ then uses.
            Navigate();
            WebTest_1_ test = new WebTest_1_();

            test.WebTest1_CodedStep();

            Assert.Equal("    val1", test.Pages.SilverlightApplication2.SilverlightApp.ComboRadcombobox.SelectedItem.Text);
        }

        [Fact]
        public void WebTest1FailsNamingTheTextWhenNoItemHoldsIt()
        {
            // Every "    val1" becomes "    val2", so no item holds the text and the step must
            // throw.
            Navigate("    val1", "    val2");

            var error = Assert.Throws<InvalidOperationException>(() => new WebTest_1_().WebTest1_CodedStep());

            Assert.Contains("'val1'", error.Message);
        }

        [Fact]
        public void PagesFindsTheAppInsideTheHostWhenAnotherAppComesFirst()
        {
            // The inserted app comes first in the page, so it is app 0, and it has its own
            // "content" TextBlock and an empty combo box; the assertions pass only if Pages reads
            // the app inside the host div.
            WebTest test = Navigate(HostDiv, "<object><StackPanel><TextBlock AutomationId=\"content\" Text=\"other\" />"
                + "<RadComboBox AutomationId=\"combo\" /></StackPanel></object>" + HostDiv);

            var app = test.Pages.SilverlightApplication2.SilverlightApp;

            Assert.Equal("Pick an item", app.ContentTextblock.Text);
            Assert.Contains(app.ComboRadcombobox.ItemElements, item => item.Text == "    val1");
        }
    }
}
