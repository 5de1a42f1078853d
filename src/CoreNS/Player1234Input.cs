/*
 * Builds one shared set of game actions, each bound to keyboard keys and the matching controls on
 * all four gamepads. The private constructor runs once, through the static Instance initializer,
 * and assigns all eleven static action properties, whose internal setters keep code outside the
 * assembly from replacing them. Most actions wrap a flat list of raw inputs in a
 * ComplexExclusiveInput, while LTRT wraps ComplexInclusiveInput groups built per device.
 */
using GameEngine.InputNS;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;



namespace GameEngine.CoreNS
{
  public class Player1234Input
  {
    /// <summary>
    /// Creating this singleton runs the constructor that fills the static properties below, and
    /// nothing else in this class assigns them.
    /// </summary>
    public static readonly Player1234Input Instance = new Player1234Input();
    /// <summary>
    /// CORE CONTROLS START
    /// </summary>
    
    public static ComplexExclusiveInput Up { get; internal set; }
    public static ComplexExclusiveInput Down { get; internal set; }
    public static ComplexExclusiveInput Left { get; internal set; }
    public static ComplexExclusiveInput Right { get; internal set; }

    public static ComplexExclusiveInput Select { get; internal set; }
    public static ComplexExclusiveInput Back { get; internal set; }

    public static ComplexExclusiveInput A { get; internal set; }
    public static ComplexExclusiveInput X { get; internal set; }

    public static ComplexExclusiveInput Start { get; internal set; }

    public static ComplexExclusiveInput LTRT { get; internal set; }

    public static ComplexExclusiveInput XBOX { get; internal set; }
    /// <summary>
    /// CORE CONTROLS END
    /// </summary>

    private Player1234Input()
    {
      // Reassigned to a fresh list before each action is built, so every ComplexExclusiveInput
      // receives its own list object rather than one shared list.
      List<Input> input;

      // XBOX gathers the BigButton of all four pads and no keyboard key.
      input = new List<Input>() { ExtendedGamePadOne.BigButton, ExtendedGamePadTwo.BigButton, ExtendedGamePadThree.BigButton, ExtendedGamePadFour.BigButton };
      XBOX = new ComplexExclusiveInput(input);
      // Each direction has ten inputs: a letter key, an arrow key, and, on each of the four pads,
      // both the D-pad direction and the left thumbstick direction.
      input = new List<Input>() { ExtendedKeyboard.W, ExtendedKeyboard.Up, ExtendedGamePadOne.DPad.DPadUp, ExtendedGamePadTwo.DPad.DPadUp, ExtendedGamePadThree.DPad.DPadUp, ExtendedGamePadFour.DPad.DPadUp, ExtendedGamePadOne.LeftThumbstick.LeftThumbstickUp, ExtendedGamePadTwo.LeftThumbstick.LeftThumbstickUp, ExtendedGamePadThree.LeftThumbstick.LeftThumbstickUp, ExtendedGamePadFour.LeftThumbstick.LeftThumbstickUp };
      Up = new ComplexExclusiveInput(input);
      input = new List<Input>() { ExtendedKeyboard.S, ExtendedKeyboard.Down, ExtendedGamePadOne.DPad.DPadDown, ExtendedGamePadTwo.DPad.DPadDown, ExtendedGamePadThree.DPad.DPadDown, ExtendedGamePadFour.DPad.DPadDown, ExtendedGamePadOne.LeftThumbstick.LeftThumbstickDown, ExtendedGamePadTwo.LeftThumbstick.LeftThumbstickDown, ExtendedGamePadThree.LeftThumbstick.LeftThumbstickDown, ExtendedGamePadFour.LeftThumbstick.LeftThumbstickDown };
      Down = new ComplexExclusiveInput(input);
      input = new List<Input>() { ExtendedKeyboard.A, ExtendedKeyboard.Left, ExtendedGamePadOne.DPad.DPadLeft, ExtendedGamePadTwo.DPad.DPadLeft, ExtendedGamePadThree.DPad.DPadLeft, ExtendedGamePadFour.DPad.DPadLeft, ExtendedGamePadOne.LeftThumbstick.LeftThumbstickLeft, ExtendedGamePadTwo.LeftThumbstick.LeftThumbstickLeft, ExtendedGamePadThree.LeftThumbstick.LeftThumbstickLeft, ExtendedGamePadFour.LeftThumbstick.LeftThumbstickLeft };
      Left = new ComplexExclusiveInput(input);
      input = new List<Input>() { ExtendedKeyboard.D, ExtendedKeyboard.Right, ExtendedGamePadOne.DPad.DPadRight, ExtendedGamePadTwo.DPad.DPadRight, ExtendedGamePadThree.DPad.DPadRight, ExtendedGamePadFour.DPad.DPadRight, ExtendedGamePadOne.LeftThumbstick.LeftThumbstickRight, ExtendedGamePadTwo.LeftThumbstick.LeftThumbstickRight, ExtendedGamePadThree.LeftThumbstick.LeftThumbstickRight, ExtendedGamePadFour.LeftThumbstick.LeftThumbstickRight };
      Right = new ComplexExclusiveInput(input);
      // Select takes Enter, Space, the A key, and A or Start on any pad, so it overlaps both Start
      // and A; the A key is also in Left, so one press of it can match Left, Select and A
      // together.
      input = new List<Input>() { ExtendedKeyboard.Enter, ExtendedKeyboard.Space, ExtendedKeyboard.A, ExtendedGamePadOne.A, ExtendedGamePadTwo.A, ExtendedGamePadThree.A, ExtendedGamePadFour.A, ExtendedGamePadOne.Start, ExtendedGamePadTwo.Start, ExtendedGamePadThree.Start, ExtendedGamePadFour.Start };
      Select = new ComplexExclusiveInput(input);
      // Start is Select without the A key and the pad A buttons, six inputs in all.
      input = new List<Input>() { ExtendedKeyboard.Enter, ExtendedKeyboard.Space, ExtendedGamePadOne.Start, ExtendedGamePadTwo.Start, ExtendedGamePadThree.Start, ExtendedGamePadFour.Start};
      Start = new ComplexExclusiveInput(input);
      input = new List<Input>() { ExtendedKeyboard.A, ExtendedGamePadOne.A, ExtendedGamePadTwo.A, ExtendedGamePadThree.A, ExtendedGamePadFour.A };
      A = new ComplexExclusiveInput(input);
      input = new List<Input>() { ExtendedKeyboard.X, ExtendedGamePadOne.X, ExtendedGamePadTwo.X, ExtendedGamePadThree.X, ExtendedGamePadFour.X };
      X = new ComplexExclusiveInput(input);
      // Back takes the B key plus each pad's B and Back buttons, nine inputs.
      input = new List<Input>() { ExtendedKeyboard.B, ExtendedGamePadOne.B, ExtendedGamePadTwo.B, ExtendedGamePadThree.B, ExtendedGamePadFour.B, ExtendedGamePadOne.Back, ExtendedGamePadTwo.Back, ExtendedGamePadThree.Back, ExtendedGamePadFour.Back };
      Back = new ComplexExclusiveInput(input);

      List<Input> oneL, twoL, threeL, fourL; // for joystick controls
      List<Input> kL; // keyboard

      // The L and R keys form the keyboard's own group, parallel to the two-trigger groups built
      // for each pad below.
      kL = new List<Input>() { ExtendedKeyboard.L, ExtendedKeyboard.R };
      ComplexInclusiveInput kLTRT = new ComplexInclusiveInput(kL);

      // Each pad gets a separate group holding only its own left and right triggers, so triggers
      // on different pads never share a group.
      oneL = new List<Input>() { ExtendedGamePadOne.LeftTrigger.Trigger, ExtendedGamePadOne.RightTrigger.Trigger };
      ComplexInclusiveInput oneLTRT = new ComplexInclusiveInput(oneL);

      twoL = new List<Input>() { ExtendedGamePadTwo.LeftTrigger.Trigger, ExtendedGamePadTwo.RightTrigger.Trigger };
      ComplexInclusiveInput twoLTRT = new ComplexInclusiveInput(twoL);

      threeL = new List<Input>() { ExtendedGamePadThree.LeftTrigger.Trigger, ExtendedGamePadThree.RightTrigger.Trigger };
      ComplexInclusiveInput threeLTRT = new ComplexInclusiveInput(threeL);

      fourL = new List<Input>() { ExtendedGamePadFour.LeftTrigger.Trigger, ExtendedGamePadFour.RightTrigger.Trigger };
      ComplexInclusiveInput fourLTRT = new ComplexInclusiveInput(fourL);

      // The five groups are themselves Input values, which lets them be nested as members of the
      // exclusive LTRT action.
      List<Input> temp = new List<Input>() { kLTRT, oneLTRT, twoLTRT, threeLTRT, fourLTRT };
      LTRT = new ComplexExclusiveInput(temp);
    }
  }
}
