/*
 * Builds the shell in code. It first creates a resource dictionary of theme-aware styles, then
 * sets the flyout header and footer and adds one flyout item that hosts AboutPage. Seven menu
 * items follow, each rendered from a loader or template method, so menu order equals call order.
 * Colors that switch between light and dark go through AddThemeSetter and ThemeBinding, which call
 * AppThemeBindingExtension directly and supply its target through ThemeValueTarget.
 */
using ShiftingApp.Views;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp {
	public partial class AppShell : Shell {
		private void InitializeComponent()
		{
			var darkBlue = Color.FromHex("#12122e");
			var resources = new ResourceDictionary();

			var baseStyle = new Style(typeof(Element));
			AddThemeSetter(baseStyle.Setters, Shell.BackgroundColorProperty, Color.White, darkBlue);
			AddThemeSetter(baseStyle.Setters, Shell.ForegroundColorProperty, darkBlue, Color.White);
			AddThemeSetter(baseStyle.Setters, Shell.TitleColorProperty, darkBlue, Color.White);
			AddThemeSetter(baseStyle.Setters, Shell.DisabledColorProperty, darkBlue, Color.White);
			AddThemeSetter(baseStyle.Setters, Shell.UnselectedColorProperty, darkBlue, Color.White);
			AddThemeSetter(baseStyle.Setters, Shell.TabBarBackgroundColorProperty, darkBlue, Color.White);
			AddThemeSetter(baseStyle.Setters, Shell.TabBarForegroundColorProperty, darkBlue, Color.White);
			AddThemeSetter(baseStyle.Setters, Shell.TabBarUnselectedColorProperty, darkBlue, Color.White);
			AddThemeSetter(baseStyle.Setters, Shell.TabBarTitleColorProperty, darkBlue, Color.White);
			resources.Add("BaseStyle", baseStyle);

			var tabBarStyle = new Style(typeof(TabBar)) { BasedOn = baseStyle };
			tabBarStyle.Setters.Add(new Setter { Property = Shell.BackgroundColorProperty, Value = Color.Red });
			resources.Add(tabBarStyle);

			resources.Add(new Style(typeof(FlyoutItem)) { BasedOn = baseStyle });

			var flyoutItemLabelStyle = new Style(typeof(Label)) { Class = "FlyoutItemLabelStyle" };
			flyoutItemLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
			resources.Add(flyoutItemLabelStyle);

			var flyoutItemLayoutStyle = new Style(typeof(Layout)) { Class = "FlyoutItemLayoutStyle", ApplyToDerivedTypes = true };
			var flyoutNormalState = new VisualState { Name = "Normal" };
			AddThemeSetter(flyoutNormalState.Setters, VisualElement.BackgroundColorProperty, Color.White, darkBlue);
			flyoutNormalState.Setters.Add(new Setter
			{
				TargetName = "FlyoutItemLabel",
				Property = Label.TextColorProperty,
				Value = Xamarin.Forms.Application.Current.Resources["Primary"]
			});
			var flyoutCommonStates = new VisualStateGroup { Name = "CommonStates" };
			flyoutCommonStates.States.Add(flyoutNormalState);
			flyoutCommonStates.States.Add(new VisualState { Name = "Selected" });
			var flyoutStateGroups = new VisualStateGroupList();
			flyoutStateGroups.Add(flyoutCommonStates);
			flyoutItemLayoutStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = flyoutStateGroups });
			resources.Add(flyoutItemLayoutStyle);

			var menuItemLayoutStyle = new Style(typeof(Layout)) { Class = "MenuItemLayoutStyle", ApplyToDerivedTypes = true };
			menuItemLayoutStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Red });
			var menuNormalState = new VisualState { Name = "Normal" };
			menuNormalState.Setters.Add(new Setter { TargetName = "FlyoutItemLabel", Property = Label.TextColorProperty, Value = Color.Green });
			var menuCommonStates = new VisualStateGroup { Name = "CommonStates" };
			menuCommonStates.States.Add(menuNormalState);
			var menuStateGroups = new VisualStateGroupList();
			menuStateGroups.Add(menuCommonStates);
			menuItemLayoutStyle.Setters.Add(new Setter { Property = VisualStateManager.VisualStateGroupsProperty, Value = menuStateGroups });
			resources.Add(menuItemLayoutStyle);

			var labelBaseStyle = new Style(typeof(Label));
			labelBaseStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Start });
			labelBaseStyle.Setters.Add(new Setter { Property = Label.TextProperty, Value = "Theme:" });
			labelBaseStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
			resources.Add("labelBaseStyle", labelBaseStyle);

			Resources = resources;
			Title = "ShiftingApp";
			SetBinding(Shell.FlyoutBackgroundColorProperty, ThemeBinding(this, Shell.FlyoutBackgroundColorProperty, Color.White, darkBlue));

			FlyoutHeaderTemplate = new DataTemplate(CreateFlyoutHeader);
			FlyoutFooterTemplate = new DataTemplate(CreateFlyoutFooter);

			var aboutContent = new ShellContent { ContentTemplate = new DataTemplate(typeof(AboutPage)) };
			var aboutTab = new Tab();
			aboutTab.Items.Add(aboutContent);
			var aboutItem = new FlyoutItem { Title = "" };
			aboutItem.Items.Add(aboutTab);
			Items.Add(aboutItem);

			AddMenuItem(CreateHomeMenuItem).Clicked += Home_Clicked;
			AddMenuItem(CreateNameMenuItem).Clicked += Name_Clicked;
			AddMenuItem(CreateThemeMenuItem);
			AddMenuItem(CreateInformationMenuItem);
			AddMenuItem(CreateTemplatesMenuItem);
			AddMenuItem(CreateChangePasswordMenuItem).Clicked += Home_Clicked;
			AddMenuItem(CreateAdditionalResourcesMenuItem);
		}

		/// <summary>
		/// Each menu item is rendered from the given view factory and appended to Items, so call
		/// order decides menu order.
		/// </summary>
		private MenuItem AddMenuItem(Func<object> createView)
		{
			var menuItem = new MenuItem();
			Shell.SetMenuItemTemplate(menuItem, new DataTemplate(createView));
			Items.Add(menuItem);
			return menuItem;
		}

		private object CreateFlyoutFooter() => new SocialsFooterTemplate(this).LoadDataTemplate();

		private object CreateHomeMenuItem() => new HomeTemplateLoader { root = this }.LoadDataTemplate();

		/// <summary>
		/// These items build their views by calling CreateContent on a DataTemplate, while the
		/// other items call a loader's LoadDataTemplate; both produce a new view on every call.
		/// </summary>
		private object CreateNameMenuItem() => CreateNameTemplate().CreateContent();

		private object CreateInformationMenuItem() => new InformationTemplateLoader { root = this }.LoadDataTemplate();

		private object CreateTemplatesMenuItem() => CreateTemplatesTemplate().CreateContent();

		private object CreateAdditionalResourcesMenuItem() => CreateAdditionalResourcesTemplate().CreateContent();

		private static void AddThemeSetter(IList<Setter> setters, BindableProperty property, Color light, Color dark)
		{
			// The setter is created before its value so it can itself be passed as the binding's
			// target object.
			var setter = new Setter { Property = property };
			setter.Value = ThemeBinding(setter, property, light, dark);
			setters.Add(setter);
		}

		/// <summary>
		/// Builds the light/dark binding that XAML's AppThemeBinding would produce; the target and
		/// property are handed to the extension through ThemeValueTarget.
		/// </summary>
		private static BindingBase ThemeBinding(object target, BindableProperty property, Color light, Color dark)
		{
			var extension = new AppThemeBindingExtension { Light = light, Dark = dark };
			// The cast selects the generic ProvideValue that returns a BindingBase, and
			// ThemeValueTarget supplies the target object and property for the binding.
			return ((IMarkupExtension<BindingBase>)extension).ProvideValue(new ThemeValueTarget(target, property));
		}

		/// <summary>
		/// Minimal service provider that lets AppThemeBindingExtension be used from code: it
		/// answers only IProvideValueTarget and returns null for any other service type.
		/// </summary>
		private sealed class ThemeValueTarget : IServiceProvider, IProvideValueTarget
		{
			public ThemeValueTarget(object targetObject, object targetProperty)
			{
				TargetObject = targetObject;
				TargetProperty = targetProperty;
			}

			public object TargetObject { get; }

			public object TargetProperty { get; }

			public object GetService(Type serviceType)
			{
				return serviceType == typeof(IProvideValueTarget) ? this : null;
			}
		}
	}
}
