/*
 * Result screen that shows the correct answer of the current round held by GameCore. LoadContent
 * picks the frame sprite for that choice and centres it horizontally. It sets the image texture
 * from the round's image name and places that name centred under the frame. The screen activates
 * ResultCore on entry and is deleted after its transition out. It then hands over to the loading
 * screen with ScoreScreen next.
 */
using System;
using GameEngine.ContentNS;
using GameEngine.CoreNS;
using GameEngine.FTYNS;
using GameEngine.LNS;
using GameEngine.MsgNS;
using GameEngine.RendererNS;
using Microsoft.Xna.Framework;
namespace GameEngine.ScreenNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	internal class ResultScreen : Screen
	{
		SimpleSprite Background
		{
			get;
			set;
		}
		Text TheGoodAnswerWas
		{
			get;
			set;
		}
		Text ImageName
		{
			get;
			set;
		}
		SimpleSprite Frame
		{
			get;
			set;
		}
		SimpleSprite Image
		{
			get;
			set;
		}
		Text ContinueLine
		{
			get;
			set;
		}
		
		public ResultScreen()
		{

		}
		
		public override void Initialize()
		{
			base.Initialize();
			// Deleting after the transition out means a fresh instance, loaded for the
			// then-current round, is needed each time results are shown.
			AfterTransitionOut=ScreenAfterTransitionOut.Delete;
			Key="ResultScreen";
		}
		public override void LoadContent()
		{
			// The core registered as "GameCore" must already hold a GameCore with a current round
			// before this screen loads.
			GameCore core=(GameCore)CoreM.Instance.GetCore("GameCore");
			Background=SpriteFTY.Instance.ResultScreenBackground();
			ContinueLine=TextFTY.Instance.ContinueLine();
			TheGoodAnswerWas=TextFTY.Instance.Empty();
			TheGoodAnswerWas.Position=new Vector2(400, 100);
			TheGoodAnswerWas.String="The right answer was:";
			TheGoodAnswerWas.Font=FontL.Instance.Arial40;
			ImageName=TextFTY.Instance.Empty();
			int framePositionY=200;
			// Each case does the same steps for one choice: its frame sprite, centred at y 200;
			// its image name as the label; and that name's texture for the image.
			switch(core.CurrentRound.GoodAnswer)
			{
				case Choice.A:
				Frame=SpriteFTY.Instance.FrameA();
				// Subtracting half the width centres the frame; e.g. a middle X of 640 and a half
				// width of 150 give X 490.
				Frame.BoundingRectangle.BoundingRectangle=new Rectangle(ScreenM.MiddleScreenPosition.X - Frame.BoundingRectangle.HalfWidth, framePositionY, Frame.BoundingRectangle.BoundingRectangle.Width, Frame.BoundingRectangle.BoundingRectangle.Height);
				ImageName.String=core.CurrentRound.ImageA;
				// The image starts at the frame's position, so the two overlap exactly in place.
				Image=SpriteFTY.Instance.BlankImageFrame(Frame.BoundingRectangle.Position);
				Image.Appearance.Texture=ContentP.Instance.GameSprite(core.CurrentRound.ImageA);
				break;

				case Choice.B:
				Frame=SpriteFTY.Instance.FrameB();
				Frame.BoundingRectangle.BoundingRectangle=new Rectangle(ScreenM.MiddleScreenPosition.X - Frame.BoundingRectangle.HalfWidth, framePositionY, Frame.BoundingRectangle.BoundingRectangle.Width, Frame.BoundingRectangle.BoundingRectangle.Height);
				ImageName.String=core.CurrentRound.ImageB;
				Image=SpriteFTY.Instance.BlankImageFrame(Frame.BoundingRectangle.Position);
				Image.Appearance.Texture=ContentP.Instance.GameSprite(core.CurrentRound.ImageB);
				break;

				case Choice.X:
				Frame=SpriteFTY.Instance.FrameX();
				Frame.BoundingRectangle.BoundingRectangle=new Rectangle(ScreenM.MiddleScreenPosition.X - Frame.BoundingRectangle.HalfWidth, framePositionY, Frame.BoundingRectangle.BoundingRectangle.Width, Frame.BoundingRectangle.BoundingRectangle.Height);
				ImageName.String=core.CurrentRound.ImageX;
				Image=SpriteFTY.Instance.BlankImageFrame(Frame.BoundingRectangle.Position);
				Image.Appearance.Texture=ContentP.Instance.GameSprite(core.CurrentRound.ImageX);
				break;

				case Choice.Y:
				Frame=SpriteFTY.Instance.FrameY();
				Frame.BoundingRectangle.BoundingRectangle=new Rectangle(ScreenM.MiddleScreenPosition.X - Frame.BoundingRectangle.HalfWidth, framePositionY, Frame.BoundingRectangle.BoundingRectangle.Width, Frame.BoundingRectangle.BoundingRectangle.Height);
				ImageName.String=core.CurrentRound.ImageY;
				Image=SpriteFTY.Instance.BlankImageFrame(Frame.BoundingRectangle.Position);
				Image.Appearance.Texture=ContentP.Instance.GameSprite(core.CurrentRound.ImageY);
				break;
			}
			// The label is centred on the image and sits on the frame's bottom edge; e.g. image X
			// 490, image half width 150 and label half width 60 give X 580.
			ImageName.Position=new Vector2(Image.BoundingRectangle.X + Image.BoundingRectangle.HalfWidth - ImageName.HalfWidth, Frame.BoundingRectangle.BoundingRectangle.Bottom);
		}
		public override void EnterActiveState()
		{
			// Dispatch time zero makes ResultCore active within this call, provided an action is
			// registered for the message type.
			MsgChangeCoreS msg=new MsgChangeCoreS("ResultCore", CoreActiveS.Instance, 0);
			TriggerM.Instance.AddMsg(msg);
		}
		/// <summary>
		/// This override and the ones below it only forward to Screen, so those states keep the
		/// base behaviour.
		/// </summary>
		public override void UpdateActiveState()
		{
			base.UpdateActiveState();
		}
		public override void DrawActiveState()
		{
			// Order sets layering: background first, then the image, with the frame drawn over it
			// and the texts last.
			Renderer.Instance.Draw(Background);
			Renderer.Instance.Draw(TheGoodAnswerWas);
			Renderer.Instance.Draw(Image);
			Renderer.Instance.Draw(Frame);
			Renderer.Instance.Draw(ImageName);
			Renderer.Instance.Draw(ContinueLine);
		}
		public override void ExitActiveState()
		{
			base.ExitActiveState();
		}
		public override void EnterInactiveState()
		{
			base.EnterInactiveState();
		}
		public override void UpdateInactiveState()
		{
			base.UpdateInactiveState();
		}
		public override void DrawInactiveState()
		{
			base.DrawInactiveState();
		}
		public override void ExitInactiveState()
		{
			base.ExitInactiveState();
		}
		public override void EnterTransitionInState()
		{
			base.EnterTransitionInState();
		}
		public override void UpdateTransitionInState()
		{
			base.UpdateTransitionInState();
		}
		public override void DrawTransitionInState()
		{
			base.DrawTransitionInState();
		}
		public override void ExitTransitionInState()
		{
			base.ExitTransitionInState();
		}
		public override void EnterTransitionOutState()
		{
			base.EnterTransitionOutState();
		}
		public override void UpdateTransitionOutState()
		{
			base.UpdateTransitionOutState();
		}
		public override void DrawTransitionOutState()
		{
			base.DrawTransitionOutState();
		}
		public override void ExitTransitionOutState()
		{
			// The loading screen is queued and ScoreScreen set as next before ResultCore is
			// deleted and the base exit runs.
			MsgAddScreen msgAddScreen=new MsgAddScreen(ScreenFTY.Instance.LoadingScreen(), 0);
			TriggerM.Instance.AddMsg(msgAddScreen);
			ScreenM.Instance.NextScreenToShow="ScoreScreen";
			ScreenM.Instance.NextScreenToShowState=ScreenTransitionInS.Instance;
			MsgDeleteCore msg=new MsgDeleteCore("ResultCore", 0);
			TriggerM.Instance.AddMsg(msg);
			base.ExitTransitionOutState();
		}
	}
}
