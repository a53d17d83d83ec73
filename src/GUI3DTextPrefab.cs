using UnityEngine;
using System;

using z4g0Lib.GUI3D;

namespace SyderRetro
{
	/// <summary>
	/// Static helpers that create text prefabs and a background frame on the current 3D GUI layer,
	/// scaled through GetFontSize.
	/// </summary>
	public class GUI3DCommonFactory 
	{
		/// <summary>
		/// Static, not const, so changing it affects every scale computed afterwards.
		/// </summary>
		public static float FONTFACTOR = 10f;
		
		/// <summary>
		/// The scale is 1/(FONTFACTOR*size*64/fov) on each axis. With fov 60 and size 6: 6*64/60 =
		/// 6.4, so each axis is 0.1/6.4 = 0.015625. A bigger size gives smaller text. A size of 0
		/// divides by zero, and Camera.main must exist.
		/// </summary>
		public static Vector3 GetFontSize (float size)
		{
			return (Vector3.one / FONTFACTOR) / (size * 64 / Camera.main.fov);
		}
		
		
		/// <summary>
		/// These wrappers only choose the prefab that sets the alignment.
		/// </summary>
		public static GUI3DTextPrefab TextMiddleRight(float x, float y, float size , string msg)
		{
		    return TextBase (x, y , size, msg , "DefaultTextCenterRight");
			
		} 
		
		public static GUI3DTextPrefab TextMiddleLeft(float x, float y, float size , string msg)
		{
			return TextBase (x, y , size, msg , "DefaultTextCenterLeft");
			
		} 
		
		public static GUI3DTextPrefab TextCenter(float x, float y, float size , string msg)
		{
			return TextBase (x, y , size, msg , "DefaultTextCenter");
			
		}  


		/// <summary>
		/// The object is parented to CURRENT_GUI_LAYER and gets its rotation, position and scale
		/// before Initialize and MakeBorders are called.
		/// </summary>
		public static GUI3DTextPrefab TextBase(float x, float y, float size , string msg , string prefabName)
		{
			GUI3DTextPrefab font = GUI3DTextPrefab.CreateTextPrefab("Default_text", prefabName, Vector3.zero , Vector3.zero, Vector3.one, null, msg);  
			font.GameObject.transform.parent = GUI3DGadget.CURRENT_GUI_LAYER.transform;
			font.GameObject.transform.localRotation = Quaternion.Euler(Vector3.zero);
			font.Set2DPosition(new Vector2(x, y)); 
			font.GameObject.transform.localScale = GetFontSize (size);
			font.Initialize();
			font.MakeBorders();
			
			return font;
		} 
		
		
		public static GUI3DTextPrefab Title(string msg)
		{
			return Title(msg , 0f);
			
		}  
		
		/// <summary>
		/// Unlike TextBase, this does not reparent. The message is uppercased, so a null msg
		/// throws. With Screen.height 720, y is 36 minus yOffset, so a yOffset of 10 gives 26.
		/// </summary>
		public static GUI3DTextPrefab Title(string msg , float yOffset)
		{
			GUI3DTextPrefab title = GUI3DTextPrefab.CreateTextPrefab("Title_text", "DefaultTextCenter", Vector3.zero , Vector3.zero, Vector3.one, null, msg.ToUpper());  
			
			title.Set2DPosition(new Vector2(Screen.width/2 , Screen.height/20f - yOffset)); 
			title.GameObject.transform.localScale = GetFontSize (6f);
			title.Initialize();
			title.GameObject.AddComponent<TextTypingFxScript>();
			title.MakeBorders();
			
			
			return title;
		} 
		
		/// <summary>
		/// Centered horizontally, 70 px above the bottom of the screen, uppercased, with the typing
		/// effect attached.
		/// </summary>
		public static GUI3DTextPrefab BottomCenterText(string msg)
		{
			GUI3DTextPrefab bottomText = GUI3DTextPrefab.CreateTextPrefab("Title_text", "DefaultTextCenter", Vector3.zero , Vector3.zero, Vector3.one, null, msg.ToUpper());  
			
			bottomText.Set2DPosition(new Vector2(Screen.width/2, Screen.height - 70)); 
			bottomText.GameObject.transform.localScale = GetFontSize (6f);
			bottomText.Initialize();
			bottomText.GameObject.AddComponent<TextTypingFxScript>();
			bottomText.MakeBorders();
			 
			return bottomText;
		} 
		
		/// <summary>
		/// Builds a nine-slice frame from the bgframe texture, with 4 px borders, under parent. The
		/// rect's width and height are divided by 3 before Set2DRect, so 300x150 becomes 100x50.
		/// </summary>
		public static IGUIScale9 BackGroundFrame(Rect rect , GUI3DGadget parent)
		{
			GUI3DScale9GL scaleBackground = 
				GUI3DScale9GL.CreateScale9GL( "S9_Background", 
				                                                 ResourcesManager.Self.LoadGUITexture("bgframe"), 
				                                                 new Rect(4f, 4f, 9f, 9f), 
				                                                 GUI3DGadget.SCREEN3D.scale9BorderFactor, 
				                                                 new Vector3(0f, 0f, 0f), 
				                                                 Vector3.zero, 
				                                                 Vector3.one,
				                                                 parent); 
			scaleBackground.GameObject.transform.localPosition = Vector3.zero ;
			scaleBackground.GameObject.transform.localRotation = Quaternion.Euler(0 , 0 , 0 );
			scaleBackground.Set2DRect(new Rect(rect.x, rect.y, rect.width / 3, rect.height /3)); 
			scaleBackground.Scale = scaleBackground.Scale;
			
			// Lowering the render queue by 10 draws the frame before materials left at the
			// original queue.
			scaleBackground.GameObject.renderer.material.renderQueue-=10;
			return scaleBackground;
		}
		
		public static GUI3DTextPrefab2D TextCenter2D(float x, float y, float size , string msg)
		{
			return TextBase2D( x, y , size, msg , "DefaultTextCenter2D");
			
		}  
		
		public static GUI3DTextPrefab2D TextMiddleRight2D(float x, float y, float size , string msg)
		{
			return TextBase2D(x, y , size, msg , "DefaultTextCenterRight2D");
			
		} 
		
		/// <summary>
		/// Uses viewport-style coordinates: x/pixelWidth, and 1 - y/pixelHeight so that y counts
		/// from the top. On 1280x720, (640,180) becomes (0.5,0.75). The object is placed on the
		/// "GUI" layer.
		/// </summary>
		public static GUI3DTextPrefab2D TextBase2D(float x, float y, float size , string msg , string prefabName)
		{
			GUI3DTextPrefab2D font = GUI3DTextPrefab2D.CreateTextPrefab("Default_text", prefabName, Vector3.zero , Vector3.zero, Vector3.one, null, msg);  
			font.GameObject.name = "GUITextContainer";
			font.GameObject.transform.localRotation = Quaternion.Euler(Vector3.zero);
			font.GameObject.transform.position = new Vector3( x / Camera.main.pixelWidth, 1 - (y / Camera.main.pixelHeight), 0f); 
			font.GameObject.transform.localScale = Vector3.one;
			font.GameObject.layer = LayerMask.NameToLayer("GUI");
			font.Initialize();
			return font;
		} 
		
		
	
	}

	/// <summary>
	/// A two-option dialog made of 3D text prefabs over a nine-slice background; everything is
	/// built in the constructor.
	/// </summary>
	public class ModalDialogueBox2
	{
		protected GUI3DScale9 _backGround;
		public GUI3DTextPrefab msgText;
		public GUI3DTextPrefab opt1Text;
		public GUI3DTextPrefab opt2Text;
		public SyderButtonScript opt1Button;
		public SyderButtonScript opt2Button;
		
		public ModalDialogueBox2(string msg , string opt1 , string opt2)
		{ 
			// Must run before SCREEN3D and CURRENT_GUI_LAYER are read below.
			GUI3DGadget.InitializeScreen3D();
			
			_backGround = GUI3DScale9.CreateScale9( "Box_Background", 
			                                              ResourcesManager.Self.LoadGUITexture("emptybar"), 
			                                              new Rect(10f, 10f, 44f, 44f), 
			                                              0.010f * GUI3DGadget.SCREEN3D.scaleFactor.magnitude, 
			                                              new Vector3(0f, 0f, 0f), 
			                                              Vector3.zero, 
			                                              Vector3.one);
			
			_backGround.GameObject.transform.parent = GUI3DGadget.CURRENT_GUI_LAYER.transform;
			_backGround.GameObject.transform.localRotation = Quaternion.Euler(Vector3.zero);
			
			// The background sits at height/2-80, one third of the screen wide and 60 tall.
			_backGround.Set2DRect(new Rect(0, (Screen.height/2) - 80, Screen.width /3f, 60)); 
			
			
			
			this.msgText = GUI3DTextPrefab.CreateTextPrefab("Title_text", "DefaultTextCenter", Vector3.zero , Vector3.zero, Vector3.one, null, msg.ToUpper());  
			
			this.msgText.GameObject.transform.parent = GUI3DGadget.CURRENT_GUI_LAYER.transform;
			this.msgText.GameObject.transform.localRotation = Quaternion.Euler(Vector3.zero);
			// The message sits at height/2-40. The options sit at one quarter and three quarters
			// of the width, at height/2+40.
			this.msgText.Set2DPosition(new Vector2(Screen.width/2 , (Screen.height/2) - 40)); 
			msgText.GameObject.transform.localScale = GUI3DCommonFactory.GetFontSize (7.5f);
			this.msgText.Initialize();
			this.msgText.GameObject.AddComponent<TextTypingFxScript>();
			
			
			opt1Text = 
				GUI3DTextPrefab.CreateTextPrefab("Title_opt1", 
				                                 "DefaultTextCenter", 
				                                 Vector3.zero , 
				                                 Vector3.zero, 
				                                 Vector3.one, 
				                                 null, 
				                                 opt1); 
			
			this.opt1Text.GameObject.transform.parent = GUI3DGadget.CURRENT_GUI_LAYER.transform;
			this.opt1Text.GameObject.transform.localRotation = Quaternion.Euler(Vector3.zero);
			this.opt1Text.Set2DPosition(new Vector2(Screen.width/4 , (Screen.height/2) + 40)); 
			this.opt1Text.GameObject.transform.localScale = GUI3DCommonFactory.GetFontSize (11f);
			this.opt1Text.Initialize();
			
			// Each option text gets a BoxCollider before its SyderButtonScript is added.
			this.opt1Text.GameObject.AddComponent<BoxCollider>();
			
			
			opt2Text = 
				GUI3DTextPrefab.CreateTextPrefab("Title_opt2", 
				                                 "DefaultTextCenter", 
				                                 Vector3.zero , 
				                                 Vector3.zero, 
				                                 Vector3.one, 
				                                 null, 
				                                 opt2); 
			
			this.opt2Text.GameObject.transform.parent = GUI3DGadget.CURRENT_GUI_LAYER.transform;
			this.opt2Text.GameObject.transform.localRotation = Quaternion.Euler(Vector3.zero);
			this.opt2Text.Set2DPosition(new Vector2((Screen.width/4) * 3, (Screen.height/2) + 40)); 
			this.opt2Text.GameObject.transform.localScale = GUI3DCommonFactory.GetFontSize (11f);
			this.opt2Text.Initialize();
			this.opt2Text.GameObject.AddComponent<BoxCollider>();
			
			// The background's queue is 7000 and the texts use 7001, so the texts are drawn after
			// it.
			_backGround.GameObject.renderer.material.renderQueue = 7000;
				
			msgText.GameObject.renderer.material.renderQueue = _backGround.GameObject.renderer.material.renderQueue + 1;
			
			opt1Text.GameObject.renderer.material.renderQueue = _backGround.GameObject.renderer.material.renderQueue + 1;
			opt2Text.GameObject.renderer.material.renderQueue = _backGround.GameObject.renderer.material.renderQueue + 1;
			
			opt1Button = opt1Text.GameObject.AddComponent<SyderButtonScript>();
			opt2Button = opt2Text.GameObject.AddComponent<SyderButtonScript>();
			
			// Marks the first option as the initial selection.
			opt1Button.firstSelected = true;
		}
		
		public void Destroy()
		{	
			_backGround.Destroy();
			this.msgText.Destroy();
			this.opt1Text.Destroy();
			this.opt2Text.Destroy();
		}
		
		
	}
	
	
	/// <summary>
	/// A two-option dialog built from EvilGui components. Every name starts with "Modal.", so
	/// Destroy removes them all with a single call.
	/// </summary>
	public class ModalDialogueBox2NEWGUI
	{
		public EvilGuiButton opt1Button;
		public EvilGuiButton opt2Button;
		public EvilGuiWindow window;
		public EvilGuiLabel text;
		
		public ModalDialogueBox2NEWGUI(string msg , string opt1 , string opt2)
		{
			// Starts just off the left edge of the screen. On a 1280 px screen xpos is -960, so
			// the 640 px window, aligned to the middle, has its right edge at screen x 0.
			int xpos = -( (Screen.width / 2) + 320);
			
			window = EvilGuiWindow.create("Modal.modalWindow" ,
			                              string.Empty , 
			                              xpos ,
			                              0 , 
			                              640 , 
			                              280,
			                              true , 
			                              null ,
			                              EvilGuiComponent.Align.Middle , 
			                              EvilGuiComponent.Align.Middle);
			window.setSkin("ModalWindow");
			
			text = EvilGuiLabel.create("Modal.modalText" ,
			                              msg, 
			                              0 , 
			                              -80 , 
			                              window,
			                              EvilGuiComponent.Align.Middle,
			                              EvilGuiComponent.Align.Middle); 
			text.setSkin("ModalWindowText");
			
			// Both buttons are 200x128 with a 32 px offset, anchored to the window's bottom-left
			// and bottom-right corners.
			opt1Button = EvilGuiButton.create("Modal.modalBt1" , 
			                                  opt1, 
			                                  32 , 
			                                  32 , 
			                                  200 , 
			                                  128 , 
			                                  window , 
			                                  EvilGuiComponent.Align.Bottom , 
			                                  EvilGuiComponent.Align.Left);	
			opt1Button.setSkin("ButtonSimple");
			opt1Button.gameObject.AddComponent<SyderButtonNEWGUIScript>().firstSelected = true;
					
			opt2Button = EvilGuiButton.create("Modal.modalBt2" , 
			                                  opt2, 
			                                  32 , 
			                                  32 , 
			                                  200 , 
			                                  128 , 
			                                  window , 
			                                  EvilGuiComponent.Align.Bottom , 
			                                  EvilGuiComponent.Align.Right);					                                   
			opt2Button.setSkin("ButtonSimple");
			opt2Button.gameObject.AddComponent<SyderButtonNEWGUIScript>();
		
			// The window is updated, then hidden until the slide starts.
			window.Update();
			EnableRenderers(false);
			
			// The 0.1 s linear ease acts as a pause. Then a 0.5 s slide moves window.x from xpos
			// to 0, and the renderers are turned back on at each step.
			Easing.easeFloat(0f , 1f , 0.1f , EasingType.Linear).setOnEasingComplete (delegate ()
			{
				Easing.easeFloat(xpos , 0f , 0.5f , EasingType.InOutQuintic)
				.setOnEasingProgressFloat (delegate (Easing es , float val) { 
					if (window != null)
					{
						window.x = Mathf.RoundToInt(val);
						this.EnableRenderers(true);
					}
				});
			});

			
		}
		
		/// <summary>
		/// Toggles the window panel, both button panels and labels, and the message label together.
		/// </summary>
		protected void EnableRenderers(bool toggled)
		{
			window.panelScript.renderer.enabled = toggled;
			opt1Button.panelScript.renderer.enabled = toggled;
			opt1Button.labelScript.renderer.enabled = toggled;
			opt2Button.panelScript.renderer.enabled = toggled;
			opt2Button.labelScript.renderer.enabled = toggled;
			text.renderer.enabled = toggled;
		}
		
		public void Destroy()
		{	
			EvilGui.instance().destroyGui("Modal");
		}
		
		
	}
}
