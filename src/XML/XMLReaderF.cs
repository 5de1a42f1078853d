/*
 * Loads round sets from an XML file under Content/XML/ into the shared Sets. It walks the elements
 * in document order, keeping one current set and one current round. Round starts a round that
 * Sound, GoodChoice and the Frame elements fill, and PushRound adds a copy with shuffled frames to
 * the current set. Set starts a set that Name labels, and PushSet adds a copy with its rounds in
 * shuffled order. Each push element must therefore follow the data it pushes. When the file ends,
 * one more set from CreateRandomSet is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Xml;

using Microsoft.Xna.Framework.Audio;

using GameEngine.CoreNS;
using GameEngine.ContentNS;
using GameEngine.MathNS;

namespace GameEngine.XML
{
    public class XMLReaderF
    {
        /// <summary>
        /// Built once in the constructor as the fixed folder plus the given file name.
        /// </summary>
        private string path;

        public string XMLFileToRead { get; internal set; }
        public XmlReader Reader { get; internal set; }

        public XMLReaderF(string file)
        {
            path = "Content/XML/";
            XMLFileToRead = file;
            path += file;
            // The reader is created here; LoadSets consumes it forward-only and closes it, so it
            // can be run only once per instance.
            Reader = XmlReader.Create(path);
        }

        public void LoadSets()
        {
            // The shared collection is emptied first, so a load replaces any sets already there.
            Sets.Instance.Empty();

            // These starting objects give Name, Sound or Frame elements a target even before any
            // Set or Round element appears.
            Set set = new Set();
            GameRound round = new GameRound();
            while (Reader.Read())
            {
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    switch (Reader.Name)
                    {

                        case "Set":
                            set = new Set();
                            break;

                        case "PushSet":
                            // Shuffles by repeated draws: each pass picks an index from 0 to count
                            // - 1 among the rounds left in setCopy and moves that round to
                            // tempSet. With three rounds, the draws range over 0 to 2, then 0 to
                            // 1, then 0.
                            Set tempSet = new Set();
                            tempSet.Name = set.Name;

                            Set setCopy = new Set(set);

                            int count = setCopy.Count();
                            while (0 <= count - 1)
                            {
                                int x = ExtendedRandom.Instance.GetRandomWithMinimumAndMaximum(0, count - 1);
                                GameRound roundTemp = setCopy.GetRound(x);
                                tempSet.Add(roundTemp);
                                setCopy.Remove(roundTemp);
                                count--;
                            }

                            set = tempSet;
                            Sets.Instance.Add(set);
                            break;

                        case "Name":
                            set.Name = Reader.ReadString();
                            break;


                        case "PushRound":
                            // Deals the four frames into new slots: Y takes one of four, X one of
                            // the three left, B one of the two left, and A the last.
                            GameRound round2 = new GameRound();
                            round2.SoundEffect = round.SoundEffect;
                            List<string> frames = new List<string>();
                            frames.Add(round.ImageA);
                            frames.Add(round.ImageB);
                            frames.Add(round.ImageX);
                            frames.Add(round.ImageY);

                            int y = ExtendedRandom.Instance.GetRandomWithMinimumAndMaximum(0, 3);
                            round2.ImageY = frames[y];
                            frames.RemoveAt(y);

                            int x2 = ExtendedRandom.Instance.GetRandomWithMinimumAndMaximum(0, 2);
                            round2.ImageX = frames[x2];
                            frames.RemoveAt(x2);

                            int b = ExtendedRandom.Instance.GetRandomWithMinimumAndMaximum(0, 1);
                            round2.ImageB = frames[b];
                            frames.RemoveAt(b);

                            int a = 0;
                            round2.ImageA = frames[a];
                            frames.RemoveAt(a);

                            // The good answer is found again by matching its frame name against
                            // the new slots. The tests run Y, X, B, A, so if two slots hold the
                            // same name, the later match wins.
                            string goodAnswer = round.GetGoodAnswer();
                            if (goodAnswer == round2.ImageY)
                                round2.GoodAnswer = Choice.Y;
                            if (goodAnswer == round2.ImageX)
                                round2.GoodAnswer = Choice.X;
                            if (goodAnswer == round2.ImageB)
                                round2.GoodAnswer = Choice.B;
                            if (goodAnswer == round2.ImageA)
                                round2.GoodAnswer = Choice.A;

                            // The round itself is kept, so another PushRound before the next Round
                            // element adds a second, separately shuffled copy.
                            set.Add(round2);

                            break;

                        case "Round":
                            round = new GameRound();
                            break;

                        case "Sound":
                            round.SoundEffect = Reader.ReadString();
                            break;

                        case "GoodChoice":
                            // The integer maps by declaration order, from 0 for A to 4 for
                            // Nothing; text that is not a number makes XmlConvert.ToInt32 throw.
                            round.GoodAnswer = (Choice)XmlConvert.ToInt32(Reader.ReadString());
                            break;

                        case "FrameA":
                            round.ImageA = Reader.ReadString();
                            break;

                        case "FrameB":
                            round.ImageB = Reader.ReadString();
                            break;

                        case "FrameX":
                            round.ImageX = Reader.ReadString();
                            break;

                        case "FrameY":
                            round.ImageY = Reader.ReadString();
                            break;


                    }
                }
            }

            Sets.Instance.Add(Sets.Instance.CreateRandomSet(50));
            Reader.Close();
        }
    }
}
