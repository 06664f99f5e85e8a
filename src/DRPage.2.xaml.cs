using System.Collections.Generic;
using PCLStorage;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty("Name", "name")]
    public partial class DRPage : ContentPage
    {
        public DRPage()
        {
            InitializeComponent();

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (s, e) =>
            {
                // The cast throws if BindingContext is not a DR when the label is tapped.
                var o = (DR)BindingContext;
                // Modified is cleared and the item saved before navigating, so the editor gets it
                // in its saved state.
                o.Modified = false;
                o.Save();
                // The path is FileType/Layer/DisplayName, e.g. "a", 2, "b" gives "a/2/b".
                Shell.Current.GoToAsync(nameof(MainPage.RenamePage), true, new Dictionary<string, object>
                {
                    ["toPath"] = o.FileType + "/" + o.Layer+"/"+o.DisplayName,
                    ["data"] = o
                });
            };
            l_displayname.GestureRecognizers.Add(tapGestureRecognizer);

            var tapGestureRecognizer1 = new TapGestureRecognizer();
            tapGestureRecognizer1.Tapped += (s, e) =>
            {
                // Same save-then-navigate order as the name tap, but opens the script editor.
                var o = (DR)BindingContext;
                o.Modified = false;
                o.Save();
                Shell.Current.GoToAsync(nameof(MainPage.ScriptPage), true, new Dictionary<string, object>
                {
                    ["toPath"] = o.FileType + "/" + o.Layer + "/" + o.DisplayName,
                    ["data"] = o
                });
            };
            i_script.GestureRecognizers.Add(tapGestureRecognizer1);


        }

       

    }
}
