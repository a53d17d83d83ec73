/*
 * Checks the GUI factory's texts and frames and the two modal dialogue boxes. Each builds gadgets
 * or EvilGui components as scene objects, and the tests read their prefab names, texts,
 * transforms, layers, render queues and teardown.
 */
using UnityEngine;
using z4g0Lib.GUI3D;
using Xunit;

namespace SyderRetro.Tests {
	public class DialogueTests : Scene {
		/// <summary>
		/// A destroyed GameObject compares equal to null through the Object stub's == operator, so
		/// this reports a gadget whose object has been destroyed.
		/// </summary>
		static bool Gone(GUI3DGadget gadget){
			return gadget.GameObject == null;
		}

		[Fact]
		public void FactoryMakesTextsOnTheGuiLayer(){
			StartGame();
			GUI3DGadget.InitializeScreen3D();
			// Font size 6 gives a scale of 0.015625 (1/64), and the created text's y scale carries
			// the same value.
			Assert.Equal(0.015625f, GUI3DCommonFactory.GetFontSize(6f).x, 6);
			GUI3DTextPrefab text = GUI3DCommonFactory.TextMiddleRight(10f, 20f, 6f, "Score");
			Assert.Same(GUI3DGadget.CURRENT_GUI_LAYER.transform, text.GameObject.transform.parent);
			Assert.Equal(0.015625f, text.GameObject.transform.localScale.y, 6);
			Assert.Equal(new[] { "DefaultTextCenterRight", "Score" }, new[] { text.prefabName, text.text });
			Assert.Equal("DefaultTextCenterLeft", GUI3DCommonFactory.TextMiddleLeft(0f, 0f, 6f, "x").prefabName);
			Assert.Equal("HIGH SCORES", GUI3DCommonFactory.Title("High scores").text);
			Assert.Equal("PRESS START", GUI3DCommonFactory.BottomCenterText("Press start").text);
			// Pixel (960, 270) becomes world position (0.5, 0.75). This matches dividing by the
			// 1920 by 1080 screen with y measured from the top (1 - 270/1080 = 0.75). Layer 8 is
			// the GUI layer in the LayerMask stub.
			GUI3DTextPrefab2D text2D = GUI3DCommonFactory.TextMiddleRight2D(960f, 270f, 6f, "Lives");
			Assert.Equal("DefaultTextCenterRight2D", text2D.prefabName);
			Assert.Equal(new Vector3(0.5f, 0.75f, 0f), text2D.GameObject.transform.position);
			Assert.Equal(8, text2D.GameObject.layer);
			// The 300 by 90 rectangle comes back as 100 by 30, a third in each direction, with its
			// origin kept. The render queue of 1990 sits ten below the Material default of 2000.
			GUI3DScale9GL frame = (GUI3DScale9GL)GUI3DCommonFactory.BackGroundFrame(new Rect(30f, 60f, 300f, 90f), null);
			Assert.Equal(new Rect(30f, 60f, 100f, 30f), frame.rect);
			Assert.Equal(1990, frame.GameObject.renderer.material.renderQueue);
		}

		[Fact]
		public void ModalDialogueBoxShowsItsMessageAndOptionsAboveItsBackground(){
			StartGame();
			// The message is upper-cased while the options keep their case, and only the first
			// option is marked as selected first.
			ModalDialogueBox2 box = new ModalDialogueBox2("Quit game?", "Yes", "No");
			Assert.Equal(new[] { "QUIT GAME?", "Yes", "No" }, new[] { box.msgText.text, box.opt1Text.text, box.opt2Text.text });
			Assert.Equal(7001, box.opt2Text.GameObject.renderer.material.renderQueue);
			Assert.True(box.opt1Button.firstSelected);
			Assert.False(box.opt2Button.firstSelected);
			// Destroying the box removes its three texts and leaves no SyderButtonScript anywhere
			// in the scene.
			box.Destroy();
			Assert.True(Gone(box.msgText) && Gone(box.opt1Text) && Gone(box.opt2Text));
			Assert.Null(Object.FindObjectOfType(typeof(SyderButtonScript)));
		}

		[Fact]
		public void NewGuiDialogueSlidesInFromTheLeft(){
			// The window starts a full 1280 to the left with its labels hidden. After Wait(2) it
			// is partway in and the text shows; after a further Wait(5) it rests at 0.
			StartGame("");
			ModalDialogueBox2NEWGUI box = new ModalDialogueBox2NEWGUI("Quit?", "Yes", "No");
			Assert.Equal(-1280, box.window.x);
			Assert.False(box.opt2Button.labelScript.renderer.enabled);
			Assert.True(box.opt1Button.gameObject.GetComponents<SyderButtonNEWGUIScript>()[0].firstSelected);
			Wait(2);
			Assert.True(box.window.x > -1280 && box.window.x < 0);
			Assert.True(box.text.renderer.enabled);
			Wait(5);
			Assert.Equal(0, box.window.x);
			box.Destroy();
			Assert.Null(EvilGui.instance().getComponent("Modal.modalWindow"));
			Assert.Null(EvilGui.instance().getComponent("Modal.modalBt2.label"));
		}
	}
}
