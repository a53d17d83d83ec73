/*
 * Checks that a touch area takes a finger or mouse button only when it starts inside. OnUp is
 * raised only when that same finger or button ends inside.
 */
using UnityEngine;
using Xunit;

namespace SyderRetro.Tests {
	public class TouchAreaTests : Scene {
		int ups;

		GUI2DTouchArea Area(){
			Screen.SetResolution(800, 600, false);
			GUI2DTouchArea area = new GUI2DTouchArea(new Rect(0, 0, 100, 100));
			area.OnUp += () => ups++;
			return area;
		}

		/// <summary>
		/// Replaces the frame's touches with this one touch and runs the manager once.
		/// </summary>
		static void Touch(int finger, float x, float y, TouchPhase phase){
			Input.touches = new[] { new Touch { fingerId = finger, position = new Vector2(x, y), phase = phase } };
			GUI2DTouchAreaManager.Self.Update();
		}

		[Fact]
		public void TouchBeganAndEndedInsideRaisesOnUp(){
			GUI2DTouchArea area = Area();
			// y is flipped against the screen height: 550 from the bottom is 50 from the top.
			Touch(3, 50, 550, TouchPhase.Began);
			Assert.Equal(3, area.inputID);
			// 560 from the bottom is 40 from the top, still inside, so the finger is released and
			// OnUp fires.
			Touch(3, 60, 560, TouchPhase.Ended);
			Assert.Equal(-1, area.inputID);
			Assert.Equal(1, ups);
			area.Destroy();
		}

		[Fact]
		public void AreaIsNotTakenOrRaisedWithoutItsFinger(){
			GUI2DTouchArea area = Area();
			// A new area holds no finger, so finger 0 ending over it is no click.
			Touch(0, 50, 550, TouchPhase.Ended);
			// Here 50 from the bottom is outside. A held finger ending outside is released without
			// OnUp, and another finger's end leaves finger 2 held.
			Touch(1, 50, 50, TouchPhase.Began);
			Assert.Equal(-1, area.inputID);
			Touch(1, 50, 550, TouchPhase.Began);
			Touch(1, 50, 50, TouchPhase.Ended);
			Assert.Equal(-1, area.inputID);
			Touch(2, 50, 550, TouchPhase.Began);
			Touch(4, 50, 550, TouchPhase.Ended);
			Assert.Equal(2, area.inputID);
			Assert.Equal(0, ups);
			area.Destroy();
		}

		[Fact]
		public void MouseButtonHoldsTheAreaUntilItsOwnUpAndClicksInside(){
			GUI2DTouchArea area = Area();
			area.MouseUpIn(0);
			area.MouseDownIn(1);
			// Button 0's up leaves button 1 held.
			area.MouseUpIn(0);
			Assert.Equal(1, area.inputID);
			area.MouseUpOut(1);
			Assert.Equal(-1, area.inputID);
			Assert.Equal(0, ups);
			area.MouseDownIn(0);
			area.MouseUpIn(0);
			Assert.Equal(1, ups);
			area.Destroy();
		}
	}
}
