/*
 * Builds EvilGuiDefaultMenu_MOBILE menus with a given number of buttons and checks, by name, the
 * EvilGui components they create. These cover the logo and title, one or two button columns, the
 * lock and side details, the ticker's slide and scroll, and the icon links. Stopping a menu
 * through ApplicationManager removes its components, but the ticker goes only when asked.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace SyderRetro.Tests {
	public class MobileMenuTests : Scene {
		static EvilGuiComponent Component(string name){
			return EvilGui.instance().getComponent(name);
		}

		/// <summary>
		/// Button i is labelled Item.i with tag tagi. Only button 1 is passed true, which the tests
		/// see as the locked skin and an Item_1_lock image.
		/// </summary>
		static EvilGuiDefaultMenu_MOBILE Menu(int buttons, bool ticker = false){
			StartGame("");
			EvilGuiDefaultMenu_MOBILE menu = new EvilGuiDefaultMenu_MOBILE { titleString = "MAINMENU_TITLE", tickerCreate = ticker };
			for(int i = 0; i < buttons; i++) menu.buttonList.Add(MenuButton.create("Item." + i, null, "tag" + i, i == 1));
			menu.Initialize();
			return menu;
		}

		static List<int> XOfButtons(int count){
			List<int> xs = new List<int>();
			for(int i = 0; i < count; i++) xs.Add(Component("Item_" + i).x);
			return xs;
		}

		/// <summary>
		/// A missing image counts as width 0, so an absent side detail can sit in the same array as
		/// present ones.
		/// </summary>
		static int DetailWidth(string name){
			EvilGuiImage image = (EvilGuiImage)Component(name);
			return image == null ? 0 : image.texture.width;
		}

		[Fact]
		public void FourButtonsStandInOneCentredColumnUnderTheLogo(){
			EvilGuiDefaultMenu_MOBILE menu = Menu(4);
			EvilGuiComponent logo = Component("MainMenuGui.logo");
			Assert.Equal(new[] { 16, 1016, 254 }, new[] { logo.y, logo.w, logo.h });
			Assert.Equal("Main menu", menu.title.text);
			Assert.Equal(87, menu.title.fontSize);
			Assert.Equal(new List<int> { 0, 0, 0, 0 }, XOfButtons(4));
			EvilGuiButton second = (EvilGuiButton)Component("Item_1");
			Assert.Equal(new[] { 556, 826, 119 }, new[] { second.y, second.w, second.h });
			Assert.Equal("Item.1", second.labelScript.text);
			Assert.Equal("tag1", second.tagString);
			Assert.Equal("ButtonSimpleMenuMobileLocked", second.skin);
			Assert.Equal("ButtonSimpleMenuMobile", Component("Item_0").skin);
			Assert.Equal(10, Component("Item_1_lock").zorder);
			Assert.Null(Component("Item_0_lock"));
			Assert.Equal(new[] { 8, 10 }, new[] { DetailWidth("Item_0_right"), DetailWidth("Item_0_left") });
			// The menu keeps five components that disappear with it; after Stop the logo and the
			// buttons are gone from EvilGui.
			Assert.Equal(5, menu.disappearingComponents.Count);
			ApplicationManager.Stop(menu);
			Assert.Null(Component("MainMenuGui.logo"));
			Assert.Null(Component("Item_0"));
		}

		[Fact]
		public void FiveButtonsStandInTwoColumnsWithTheLastCentred(){
			Menu(5);
			// With five buttons, the first four alternate between x 413 and -413 and pairs share a
			// y; the odd fifth is centred at 0. The details differ by column: Item_0 gets 12 and
			// 10, Item_1 gets 8 with no left image.
			Assert.Equal(new List<int> { 413, -413, 413, -413, 0 }, XOfButtons(5));
			Assert.Equal(Component("Item_0").y, Component("Item_1").y);
			Assert.Equal(new[] { 12, 10 }, new[] { DetailWidth("Item_0_right"), DetailWidth("Item_0_left") });
			Assert.Equal(new[] { 8, 0 }, new[] { DetailWidth("Item_1_right"), DetailWidth("Item_1_left") });
			Assert.Equal(new[] { 8, 10 }, new[] { DetailWidth("Item_4_right"), DetailWidth("Item_4_left") });
		}

		[Fact]
		public void TickerIsBuiltOnceSlidesInAndScrollsItsLabel(){
			EvilGuiDefaultMenu_MOBILE menu = Menu(1, true);
			EvilGuiComponent panel = Component("Ticker");
			// Calling createTicker again builds no second panel: the same component is also found
			// as MainMenuGuiTicker.Ticker.
			menu.createTicker();
			Assert.Same(panel, Component("MainMenuGuiTicker.Ticker"));
			Play("");
			// After one frame the panel has just begun sliding in from the right edge. It stops at
			// 303 after Wait(9), and its label then scrolls from 0 to 30 over Wait(3).
			Assert.InRange(panel.x, 1900, 1919);
			Wait(9);
			Assert.Equal(303, panel.x);
			EvilGuiComponent label = Component("TickerLabel");
			Assert.Equal(0, label.x);
			Wait(3);
			Assert.Equal(30, label.x);
			ApplicationManager.Stop(menu);
			// The ticker outlives a stopped menu; a new menu with tickerDestroyOnEnter removes it
			// during Initialize.
			Assert.Same(panel, Component("Ticker"));
			new EvilGuiDefaultMenu_MOBILE { titleString = "MAINMENU_TITLE", tickerDestroyOnEnter = true }.Initialize();
			Assert.Null(Component("Ticker"));
		}

		[Fact]
		public void IconsOpenTheirAddressesAndTickerGoesWithTheMenuWhenAsked(){
			EvilGuiDefaultMenu_MOBILE menu = Menu(1, true);
			// Each icon's mouse-up opens its GameOptions address, seen here as the OpenURL lines
			// of the Application stub.
			Component("Facebook").raise("onMouseUp");
			Component("Twitter").raise("onMouseUp");
			Component("Info").raise("onMouseUp");
			Assert.Contains("OpenURL " + GameOptions.Self.facebook_URL + "\nOpenURL " + GameOptions.Self.twitter_URL + "\nOpenURL " + GameOptions.Self.evil_URL + "\n", Out);
			GameCenterManager.Self.ReportAchievement("Killer_L1", 20f);
			// hGCAch shows the achievements, so the 20% just reported for Killer_L1 appears in the
			// output.
			menu.hGCAch(Vector3.zero, null);
			Assert.Contains("achievement Killer_L1 20%", Out);
			// With tickerDestroy set, stopping the menu takes the ticker away along with the
			// icons.
			menu.tickerDestroy = true;
			ApplicationManager.Stop(menu);
			Assert.Null(Component("Ticker"));
			Assert.Null(Component("Facebook"));
		}
	}
}
