/*
 * Text menu whose selection moves with the shared Up and Down inputs and whose selected entry is
 * tinted with a lerping color. Update runs once per frame in a fixed order: it advances the lerp,
 * moves the selection, handles a select press, then paints the selected entry with the current
 * lerped color. Moving the selection restores the old entry to UnselectedColor, restarts the lerp
 * and plays the "Select" sound. Reaching either end changes nothing and plays nothing.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameEngine;
using GameEngine.CoreNS;
using GameEngine.RendererNS;
using GameEngine.LNS;
using GameEngine.InputNS;
using Microsoft.Xna.Framework.Audio;
using GameEngine.AudioNS;
using GameEngine.FTYNS;


namespace GameEngine.ContentNS
{
    public class MenuInteractiveText : Menu<InteractiveText>
    {
        #region Data members
        #endregion

        #region Properties


        /// <summary>
        /// font of the entries
        /// </summary>
        public SpriteFont Font { get; set; }

        /// <summary>
        /// space between EntryList(*i* ) and EntryList( *i+1* )
        /// </summary>
        public int HeightSpaceBetweenLines { get; set; }


        #endregion

        
        #region Constructor

        public MenuInteractiveText()
        {
            // Default font; it can be replaced through the Font property.
            Font = FontL.Instance.Arial20;
            HeightSpaceBetweenLines = 0;
        }
        #endregion


        #region public override void DecreaseSelectedEntry()

        //########################################################
        /// <summary>
        /// decrease index selected if not zero
        /// </summary>
        //########################################################
        public override void DecreaseSelectedEntry()
        {
            this.SelectedEntry -= 1;
            if (this.SelectedEntry < 0)
            {
                // At index 0 the step is undone without resetting any color or playing a sound.
                this.SelectedEntry = 0;

            }
            else
            {
                // The entry just left is one index higher; for example, moving from 2 to 1 resets
                // entry 2 to UnselectedColor.
                EntryList[this.SelectedEntry + 1].Color = UnselectedColor;
                // Restarting the lerp makes the newly selected entry begin its color cycle from
                // the start.
                this.SelectedLerpingColor.LerpValue = this.SelectedLerpingColor.StartingLerpValue;
                SoundEffect soundEffect = ContentP.Instance.SoundEffect("Select");
                MediaPlayerF.Instance.PlaySoundEffect(soundEffect);
            }


        }// end decreaseSelectedEntry
        #endregion


        #region public override void IncreaseSelectedEntry()

        //########################################################
        /// <summary>
        /// increase index selected if not more equal to EntryList.Count
        /// </summary>
        //########################################################
        public override void IncreaseSelectedEntry()
        {
            // Last valid index. With three entries it is 2, so a Down press at 2 gives 3, which is
            // clamped back to 2 with no sound.
            int MaxEntries = this.EntryList.Count-1; // -1 because MenuEntry starts with index '0'

            this.SelectedEntry += 1;
            if (this.SelectedEntry > MaxEntries)
            {
                this.SelectedEntry = MaxEntries;
            }
            else
            {
                // The entry left behind is one index lower, for example entry 0 when moving to 1.
                EntryList[this.SelectedEntry - 1].Color = UnselectedColor;
                this.SelectedLerpingColor.LerpValue = this.SelectedLerpingColor.StartingLerpValue;
             SoundEffect soundEffect = ContentP.Instance.SoundEffect("Select");
                MediaPlayerF.Instance.PlaySoundEffect(soundEffect);
            }



        }// end increaseSelectedEntry
        #endregion


        #region SelectEntry()

        //########################################################
        /// <summary>
        /// select entry at index "selectedEntry"
        /// </summary>
        //########################################################
        public override void SelectEntry()
        {
            // Fires the selected entry's trigger. Update sets Setting.Instance.playerSelectEntry
            // first, so handlers can tell which player chose.
            EntryList[this.SelectedEntry].TriggerSelection();
        }// end selectEntry
        #endregion


        //########################################################
        #region public virtual void Update()
        //########################################################
        public override void Update()
        {
            //Update colors
            this.SelectedLerpingColor.Update();


            

            // Down is checked before Up, so pressing both on one frame moves down and then back
            // up, playing the sound twice unless an end is reached.
            if(Player1234Input.Down .IsPressed())
            { 
                IncreaseSelectedEntry(); 

            }

            if(Player1234Input.Up.IsPressed())
            { 
                DecreaseSelectedEntry(); 
            }

            if (PlayerOneInput.MenuSelect.IsPressed())
            {
                // Only one player's select counts per frame: the else-if chain gives priority to
                // player one, then two, three and four, and records that player's number.
                Setting.Instance.playerSelectEntry = 1;
                SelectEntry();
            }
            else if (PlayerTwoInput.MenuSelect.IsPressed())
            {
                Setting.Instance.playerSelectEntry = 2;
                SelectEntry();
            }
            else if (PlayerThreeInput.MenuSelect.IsPressed())
            {
                Setting.Instance.playerSelectEntry = 3;
                SelectEntry();
            }
            else if (PlayerFourInput.MenuSelect.IsPressed())
            {
                Setting.Instance.playerSelectEntry = 4;
                SelectEntry();
            }
            


            // Update Color of selected Entry
            GetEntry(this.SelectedEntry).Color = this.SelectedLerpingColor.LerpedColor;
        }
        #endregion


        #region public virtual void UpdateMouse()

        //########################################################
        /// <summary>
        /// Update for the mouse, change the selected entry with mouseRay position
        /// </summary>
        //########################################################
        private void UpdateMouse()
        {

            // Hovering any entry resets the current selection to UnselectedColor and restarts the
            // lerp, then moves the selection to the hovered index. If several rectangles contain
            // the pointer, the highest index wins.
            for (int i = 0; i < EntryList.Count; i++)
            {
                // On Mouse Hover
                if (EntryList[i].BoundingRectangle.Contains(InputManager.Instance.ExtendedMouse.Position))
                {
                    this.EntryList[SelectedEntry].Color = UnselectedColor;
                    this.SelectedLerpingColor.LerpValue = this.SelectedLerpingColor.StartingLerpValue;
                    if (!(this.SelectedEntry == i))
                    {
                        // Update the selected entry
                        this.SelectedEntry = i;
                    }
                }
            }

        }
        #endregion

    }
}
