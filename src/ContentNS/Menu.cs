using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using GameEngine;
using GameEngine.CoreNS;
using GameEngine.RendererNS;
using GameEngine.LNS;
using GameEngine.FTYNS;


namespace GameEngine.ContentNS
{
    /// <summary>
    /// Base for a vertical list of selectable entries with a clamped selection index.
    /// </summary>
    public abstract class Menu<Entry>
    {
        #region Data members
        #endregion

        #region Properties


        /// <summary>
        /// list of 'buttons' (? entries)
        /// </summary>
        public List<Entry> EntryList { get; protected set; }

        /// <summary>
        /// number of entries in the list
        /// </summary>
        public int Count
        {
            get { return EntryList.Count; }
        }

        /// <summary>
        /// index selected from the 'buttons'
        /// </summary>
        public int SelectedEntry { get; internal set; }

        /// <summary>
        /// color of the entry when unselected
        /// </summary>
        public Color UnselectedColor { get; set; }

        /// <summary>
        /// color of the entry when selected
        /// </summary>
        public LerpingColor SelectedLerpingColor { get; set; }

        /// <summary>
        /// position of the first entry, used to position Next Entry
        /// </summary>
        public Point Position { get; set; }

        /// <summary>
        /// how much an entry (textures and rectangle) is offseted
        /// </summary>
        public Vector2 EntryOffset { get; set; }

        public Point NextEntryPosition
        {
            get
            {
                // Each entry takes two offset steps; with Position (100,50), EntryOffset (0,20)
                // and 3 entries, the next one is at (100,170).
                return new Point((int)(Position.X+(Count*2)*EntryOffset.X),(int)(Position.Y+(Count*2)*EntryOffset.Y));
            }
        }
        #endregion


        #region Constructor

        // Default
        protected Menu
        (
         //void
          ) // _end params
            : base
             (
              //void
               )
        {
            EntryList = new List<Entry>();
            SelectedEntry = 0;
            UnselectedColor = Color.White;
            SelectedLerpingColor = LerpingColorFTY.Instance.Default();
        }// _End constructor

        #endregion

        public abstract void SelectEntry();

        #region Decrease Selected Entry

        //########################################################
        /// <summary>
        /// decrease index selected if not zero
        /// </summary>
        //########################################################
        public virtual void DecreaseSelectedEntry()
        {
            // Clamps at 0 instead of wrapping around to the last entry.
            this.SelectedEntry -= 1;
            if (this.SelectedEntry < 0)
            {
                this.SelectedEntry = 0;
            
            }
        }// end decreaseSelectedEntry
        #endregion


        #region Increase Selected Entry

        //########################################################
        /// <summary>
        /// increase index selected if not more or equal to EntryList.Count
        /// </summary>
        //########################################################
        public virtual void IncreaseSelectedEntry()
        {
            //////////////////////////////////////////////////////////////////////////////// (as long as there are an element in the EntryList)
            this.SelectedEntry += 1;
            // With an empty list this clamps to -1, leaving SelectedEntry out of range.
            if (this.SelectedEntry > this.EntryList.Count-1)
            {
                this.SelectedEntry = this.EntryList.Count-1;
            }
        }// end increaseSelectedEntry
        #endregion


        #region Add

        //########################################################
        /// <summary>
        /// add a entry to the list
        /// </summary>
        //########################################################
        public virtual void Add(Entry entry)
        {
            EntryList.Add(entry);
        }// end Add
        #endregion


        #region public virtual void Insert(Entry entry)

        //########################################################
        /// <summary>
        /// insert a entry to the list
        /// </summary>
        //########################################################
        public virtual void Insert(Entry entry)
        {
            // Always puts the new entry first without moving SelectedEntry, so the selection
            // shifts to the entry that was previously one above.
            EntryList.Insert(0, entry);
        }
        #endregion


        #region public virtual void Remove(int index)

        //########################################################
        /// <summary>
        /// remove a entry to the list
        /// </summary>
        //########################################################
        public virtual void Remove(int index)
        {
            EntryList.RemoveAt(index);

            // The selection goes back to the first entry after any removal, keeping the index in
            // range when the list still has entries.
            this.SelectedEntry = 0;
        }
        #endregion


        #region public virtual Entry GetEntry(int index)

        //########################################################
        /// <summary>
        /// return the Entry at the index entered
        /// </summary>
        //########################################################
        public virtual Entry GetEntry(int index)
        {
            // Only the upper bound is checked; a negative index falls through to the List indexer,
            // which throws its own exception.
            if (index <= EntryList.Count - 1)
            {
                return EntryList[index];
            }
            else
            {
                throw new NotSupportedException("The index " + index + " doesn't exist in the EntryList.");
            }
        }
        #endregion

        #region public virtual void Update()

        public virtual void Update()
        {
            
            
        }

        #endregion



    }// end Class Menu
}// end namespace GameEngine.ContentNS
