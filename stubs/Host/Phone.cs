// Stand-in for the phone's screen and touch: it starts the app, shows the page in front as text
// (one line per visible element) and carries out the commands a user would give.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using MarcTron.Plugin.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ShiftingApp.Host
{
    public class Phone
    {
        MainThread main;
        Page shown;
        Shell flyoutShell;
        View flyoutHeader, flyoutFooter;
        List<(View view, Element item)> flyoutRows;
        readonly List<(Element element, string text)> visible = new List<(Element, string)>();
        readonly List<InputView> inputs = new List<InputView>();
        readonly List<Switch> switches = new List<Switch>();

        /// <summary>
        /// Set while an alert or the picker waits: the next typed line goes to it.
        /// </summary>
        public Action<string> Answer { get; set; }

        public void Start()
        {
            main = new MainThread();
            SynchronizationContext.SetSynchronizationContext(main);
            Device.PlatformServices = new PlatformServices(main);
            Device.Info = new ScreenInfo();
            DependencyService.RegisterSingleton<IPhotoPickerService>(new PhotoPicker(this));
            MessagingCenter.Unsubscribe<Page, AlertArguments>(typeof(Phone), Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Phone), Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"alert: {alert.Title}: {alert.Message} [{alert.Accept}] [{alert.Cancel}]");
                // Any typed line that does not exactly match the accept button's text resolves the
                // alert as false, so there is no separate dismiss step as on a real dialog.
                Answer = line => alert.SetResult(line == alert.Accept);
            });
            new App();
            Settle();
        }

        /// <summary>
        /// Carries out one command line and prints the screen; false after quit.
        /// </summary>
        public bool Run(string line)
        {
            var words = line.Trim().Split(' ', 3);
            if (Answer != null)
            {
                var answer = Answer;
                Answer = null;
                answer(line);
            }
            else
                switch (words[0])
                {
                    case "quit": return false;
                    case "tap": Tap(line.Trim().Substring(4), 1); break;
                    case "doubletap": Tap(line.Trim().Substring(10), 2); break;
                    case "type": inputs[int.Parse(words[1]) - 1].Text = words.Length > 2 ? words[2] : ""; break;
                    case "toggle": switches[int.Parse(words[1]) - 1].IsToggled = !switches[int.Parse(words[1]) - 1].IsToggled; break;
                    case "back": Application.Current.MainPage.SendBackButtonPressed(); break;
                    case "flyout": Shell.Current.FlyoutIsPresented = true; break;
                    case "go": Shell.Current.GoToAsync(words[1]); break;
                    case "wait": main.Pump(int.Parse(words[1])); break;
                    default: Console.WriteLine("commands: tap TEXT [#N], doubletap TEXT [#N], type N TEXT, toggle N, back, flyout, go ROUTE, wait MS, quit"); break;
                }
            Settle();
            return true;
        }

        /// <summary>
        /// Runs the app's pending work, tells the pages that appear and disappear, as a renderer
        /// does, and prints the screen.
        /// </summary>
        void Settle()
        {
            main.Pump(100, idle: true);
            for (var front = Front(); front != shown; front = Front())
            {
                var old = shown;
                shown = front;
                SetPlatformEnabled(Application.Current.MainPage);
                SetPlatformEnabled(front);
                old?.SendDisappearing();
                front.SendAppearing();
                main.Pump(100, idle: true);
            }
            Print();
        }

        /// <summary>
        /// Forces IsPlatformEnabled through reflection, which on a device is set when a platform
        /// renderer attaches to the element; no renderer exists here.
        /// </summary>
        static void SetPlatformEnabled(VisualElement element) =>
            typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(element, true);

        /// <summary>
        /// The page in front: the top modal page, else for a Shell the page pushed on the current
        /// section or its current content's page, else the main page.
        /// </summary>
        static Page Front()
        {
            var main = Application.Current.MainPage;
            if (main.Navigation.ModalStack.Count > 0) return main.Navigation.ModalStack.Last();
            if (!(main is Shell shell)) return main;
            var section = shell.CurrentItem.CurrentItem;
            if (section.Stack.Count > 1) return section.Stack.Last();
            return ((IShellContentController)section.CurrentItem).GetOrCreateContent();
        }

        void Print()
        {
            visible.Clear();
            inputs.Clear();
            switches.Clear();
            var theme = Application.Current.RequestedTheme;
            if (Application.Current.MainPage is Shell shell && shell.FlyoutIsPresented)
            {
                if (flyoutShell != shell)
                {
                    flyoutShell = shell;
                    flyoutHeader = (View)shell.FlyoutHeaderTemplate?.CreateContent();
                    flyoutFooter = (View)shell.FlyoutFooterTemplate?.CreateContent();
                    flyoutRows = shell.Items.Select(item => (RowView(item), (Element)item)).Where(r => r.Item1 != null).ToList();
                }
                Console.WriteLine($"== Flyout ({theme}) ==");
                Show(flyoutHeader, 1);
                foreach (var row in flyoutRows) Show(row.view, 1);
                Show(flyoutFooter, 1);
            }
            else
            {
                Console.WriteLine($"== {shown.GetType().Name} ({theme}) ==");
                Show(shown, 0);
            }
        }

        static View RowView(ShellItem item)
        {
            var menuItem = (MenuItem)item.GetType().GetProperty("MenuItem")?.GetValue(item);
            var view = (View)(menuItem == null ? null : Shell.GetMenuItemTemplate(menuItem))?.CreateContent();
            if (view != null) view.BindingContext = menuItem;
            return view;
        }

        void Show(Element element, int depth)
        {
            if (element == null || element is VisualElement ve && !ve.IsVisible) return;
            var indent = new string(' ', depth * 2);
            switch (element)
            {
                case Label label:
                    var text = (label.Text ?? "").Split('\n')[0];
                    if (text.Length > 0) Line(element, indent + text, text);
                    return;
                case InputView input:
                    inputs.Add(input);
                    Line(element, $"{indent}[{inputs.Count}] {(input as Entry)?.Text ?? (input as Editor)?.Text}", null);
                    return;
                case Button button:
                    Line(element, $"{indent}({button.Text})", button.Text);
                    return;
                case Switch toggle:
                    switches.Add(toggle);
                    Line(element, $"{indent}<{switches.Count}> {(toggle.IsToggled ? "on" : "off")}", null);
                    return;
                case Image image:
                    var name = image.Source is FileImageSource file ? file.File : image.Source == null || image.Source.IsEmpty ? null : "image";
                    if (!string.IsNullOrEmpty(name)) Line(element, indent + name, name);
                    return;
                case MTAdView _:
                    Line(element, indent + "ad", null);
                    return;
                case ListView list:
                    foreach (var item in Items(list.ItemsSource)) Show(Row(list.ItemTemplate, item) is ViewCell cell ? cell.View : null, depth + 1);
                    return;
                case ItemsView items:
                    foreach (var item in Items(items.ItemsSource)) Show((Element)Row(items.ItemTemplate, item), depth + 1);
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList()) Show(child, element is Layout ? depth + 1 : depth);
        }

        static IEnumerable<object> Items(IEnumerable source) => source?.Cast<object>().ToList() ?? new List<object>();

        static object Row(DataTemplate template, object item)
        {
            var content = template?.CreateContent();
            if (content is BindableObject bindable) bindable.BindingContext = item;
            return content;
        }

        void Line(Element element, string line, string text)
        {
            Console.WriteLine(line);
            visible.Add((element, text));
        }

        /// <summary>
        /// Taps the Nth visible element (after " #N", else the first) with this text, exact matches
        /// before those whose text only starts with it: the nearest recognizer with that many taps,
        /// itself or an ancestor's, gets it; a button is clicked; a flyout row without a recognizer
        /// of its own activates its menu item.
        /// </summary>
        void Tap(string text, int taps)
        {
            var mark = text.LastIndexOf(" #");
            if (mark < 0 || !int.TryParse(text.Substring(mark + 2), out var n)) n = 1;
            else text = text.Substring(0, mark);
            var target = visible.Where(v => v.text == text).Concat(visible.Where(v => v.text != null && v.text != text && v.text.StartsWith(text)))
                .Select(v => v.element).Skip(n - 1).FirstOrDefault();
            if (target == null)
            {
                Console.WriteLine("nothing to tap: " + text);
                return;
            }
            if (target is Button button)
            {
                button.SendClicked();
                return;
            }
            for (var element = target; element != null; element = element.Parent)
            {
                var recognizer = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault(r => r.NumberOfTapsRequired == taps);
                if (recognizer != null)
                {
                    recognizer.SendTapped((View)element);
                    return;
                }
                var row = flyoutRows?.FirstOrDefault(r => r.view == element);
                if (row?.view != null)
                {
                    ((IMenuItemController)row.Value.item).Activate();
                    return;
                }
            }
            Console.WriteLine("nothing to tap: " + text);
        }

        class ScreenInfo : DeviceInfo
        {
            /// <summary>
            /// Reports a fixed 1080 by 1920 pixel, 360 by 640 scaled screen at factor 3, whereas
            /// platform DeviceInfo implementations read the actual display.
            /// </summary>
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }
    }
}
