/*
 * Runs a menu of buttons from player-one keys, pad and mouse. Each Update moves the selection one
 * step per direction press and triggers the selected entry on a select press. Without a select
 * press, the mouse can select an entry by hovering and trigger it by clicking. The selected button
 * is then painted with the current lerped color. Selection changes go through ChangeEntry, which
 * swaps the unselected and selected button states and restarts the color lerp.
 */
using System;

using GameEngine.CoreNS;
using GameEngine.FTYNS;
using GameEngine.InputNS;

using Microsoft.Xna.Framework;

namespace GameEngine.ContentNS
{
    public class MenuButton : Menu<Button>
    {
        public Color ButtonColor { get; set; }

        public MenuButton()
        {
            
        }

        public override void DecreaseSelectedEntry()
        {
            // Stepping below zero is ignored, so from entry 0 the selection stays at 0 with no
            // wrap-around.
            int decreaseSelectedEntry = SelectedEntry - 1;

            if (decreaseSelectedEntry >= 0)
            {
                ChangeEntry(decreaseSelectedEntry);
            }
        }

        public override void IncreaseSelectedEntry()
        {
            int increaseSelectedEntry = SelectedEntry + 1;

            // With three entries and entry 2 selected, 3 is past Count - 1 and the selection stays
            // put.
            if (increaseSelectedEntry <= EntryList.Count - 1)
            {
                ChangeEntry(increaseSelectedEntry);
            }
        }

        public override void SelectEntry()
        {
            EntryList[SelectedEntry].TriggerSelection();
        }

        /// <summary>
        /// Any exception while changing states is rethrown as NotSupportedException, and on success
        /// the result is always true. Unlike ChangeEntry, this does not restart the color lerp.
        /// </summary>
        public bool SetIndexSelected(int index)
        {
            try
            {
                GetEntry(SelectedEntry).ChangeState(ButtonUnselectedS.Instance);
                SelectedEntry = index;
                GetEntry(index).ChangeState(ButtonSelectedS.Instance);
            }
            catch
            {
                throw new NotSupportedException("Set selected index out of range.");
            }

            return true;
        }

        public override void Update()
        {
            SelectedLerpingColor.Update();

            // Both directions are checked on their own, so pressing Down and Up in one frame moves
            // forward and then back.
            if (PlayerOneInput.Down.IsPressed() == true ||
                PlayerOneInput.Right.IsPressed() == true)
            {
                IncreaseSelectedEntry();
            }

            if (PlayerOneInput.Up.IsPressed() == true ||
                PlayerOneInput.Left.IsPressed() == true)
            {
                DecreaseSelectedEntry();
            }

            if (PlayerOneInput.MenuSelect.IsPressed() == true)
            {
                SelectEntry();
            }
            else
            {
                // The mouse is checked only when select was not pressed. While the pointer rests
                // on an entry, the lerp is put back to its start value every frame.
                for (int i = 0; i < EntryList.Count; i++)
                {
                    if (EntryList[i].BoundingRectangle.Contains(InputManager.Instance.ExtendedMouse.Position) ==
                        true)
                    {
                        SelectedLerpingColor.LerpValue = SelectedLerpingColor.StartingLerpValue;

                        if (SelectedEntry != i)
                        {
                            ChangeEntry(i);
                        }

                        if (InputManager.Instance.ExtendedMouse.LeftButton.IsPressed() == true)
                        {
                            EntryList[i].TriggerSelection();
                        }
                    }
                }
            }

            // This is set every frame, so the selected sprite follows the running color lerp.
            GetEntry(SelectedEntry).Appearance.SelectedSpriteAppearance.Color = 
                SelectedLerpingColor.LerpedColor;
        }

        private void ChangeEntry(int index)
        {
            // Restarts the color lerp so the newly selected entry begins from the default start
            // value.
            SelectedLerpingColor.LerpValue = LerpingColorFTY.Instance.DefaultStartingLerpValue;

            EntryList[SelectedEntry].ChangeState(ButtonUnselectedS.Instance);
            SelectedEntry = index;
            EntryList[index].ChangeState(ButtonSelectedS.Instance);
        }

        /// <summary>
        /// An index past Count - 1 throws NotSupportedException naming the index, for example 5 in
        /// a three-entry list.
        /// </summary>
        public override Button GetEntry(int index)
        {
            if (index <= EntryList.Count - 1)
            {
                return EntryList[index];
            }
            else
            {
                throw new NotSupportedException("The index " + index.ToString() +
                                                " doesn't exist in the EntryList.");
            }
        }
    }
}
