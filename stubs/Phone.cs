// Stands in for the phone: it shows the app's current page as text and taps what is typed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;

namespace scada_app
{
    public static class Phone
    {
        static void Main(string[] args)
        {
            if (args.Length > 0)
                Service.Start(controller.adr_ws, File.ReadAllText(args[0]));
            Platform.Init();
            var navigation = (NavigationPage)new App().MainPage;
            for (string line = ""; line != null; line = Console.ReadLine())
            {
                if (line != "")
                    Tap(navigation.CurrentPage, line);
                Show(navigation.CurrentPage);
            }
        }

        static IEnumerable<Element> All(Element element)
        {
            IEnumerable<Element> children = element is ListView list ? list.TemplatedItems : ((IElementController)element).LogicalChildren;
            return children.SelectMany(All).Prepend(element);
        }

        public static void Show(Page page)
        {
            ((IVisualElementController)page).IsPlatformEnabled = true;
            Console.WriteLine("== " + page.Title + string.Concat(page.ToolbarItems.Select(item => " [" + item.Text + "]")));
            foreach (var element in All(page))
                Console.Write(element is Label label ? label.Text + " " : element is Button button ? "[" + button.Text + "]\n" : element is Cell ? "\n" : "");
            Console.WriteLine();
        }

        /// <summary>
        /// Fires every toolbar item and button whose text matches, unlike a real touch, which
        /// reaches only the one control under the finger.
        /// </summary>
        public static void Tap(Page page, string text)
        {
            foreach (var item in page.ToolbarItems.Where(item => item.Text == text))
                ((IMenuItemController)item).Activate();
            foreach (var button in All(page).OfType<Button>().Where(button => button.Text == text))
                ((IButtonController)button).SendClicked();
        }
    }
}
