/*
 * Holds the list of question sets as a singleton and builds a "Random" set from them. Every
 * distinct SoundEffect name in every round of every set is pooled. Each new round then gets four
 * names drawn from that pool, one of which becomes both the correct choice and the round's sound.
 * Lookups by name fall back to the first set.
 */
using System.Collections.Generic;
using GameEngine.ContentNS;
using GameEngine.MathNS;
namespace GameEngine.CoreNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1);
	/// </summary>
	public class Sets
	{
		List<Set> SetList
		{
			get;
			set;
		}
		
		public Sets()
		{
			SetList=new List<Set>();
		}
		public void Add(Set set)
		{
			SetList.Add(set);
		}
		public void Remove(Set set)
		{
			SetList.Remove(set);
		}
		public void Empty()
		{
			SetList.Clear();
		}
		public int Count()
		{
			return SetList.Count;
		}
		public Set GetSet(int index)
		{
			return SetList[index];
		}
		public Set GetSet(string name)
		{
			return FindSet(name);
		}

		#region Private Methods
		/// <summary>
		/// Linear search by Name; the first match wins when names repeat.
		/// </summary>
		Set FindSet(string name)
		{
			foreach(Set set in SetList)
			{
				if(set.Name == name)
				{
					return set;
				}
			}
			// With no matching name the first set is returned instead; on an empty list the List
			// indexer throws ArgumentOutOfRangeException.
			return SetList[0];
		}
		#endregion

		public Set CreateRandomSet(int numberOfRounds)
		{
			Set newSet=new Set();
			newSet.Name="Random";
			// Each name is stored once, so a name used in several rounds or sets is not drawn more
			// often than others.
			List<string> allRounds=new List<string>();
			foreach(Set set in SetList)
			{
				int roundCount=set.Count();
				for(int i=0; i < roundCount; i++)
				{
					GameRound round=set.GetRound(i);
					string imageName=round.SoundEffect;
					if(allRounds.Contains(imageName) == false)
					{
						allRounds.Add(imageName);
					}
				}
			}
			// An empty pool ends the loop at once and returns a set with no rounds; otherwise
			// exactly numberOfRounds rounds are built.
			for(int roundIndex=0; roundIndex < numberOfRounds && allRounds.Count > 0; roundIndex++)
			{
				List<string> imagesCurrentInRound=new List<string>();
				// The draw is retried until it gives a name not yet in this round; once the pool has
				// no such name left (fewer than four in all), names repeat.
				for(int choiceIndex=0; choiceIndex < 4; choiceIndex++)
				{
					string imageName="";
					imageName=GetRandomString(allRounds, imageName);
					while(imagesCurrentInRound.Contains(imageName) && imagesCurrentInRound.Count < allRounds.Count)
					{
						imageName=GetRandomString(allRounds, imageName);
					}
					imagesCurrentInRound.Add(imageName);
				}
				GameRound newRound=new GameRound();
				newRound.ImageA=imagesCurrentInRound[0];
				newRound.ImageB=imagesCurrentInRound[1];
				newRound.ImageX=imagesCurrentInRound[2];
				newRound.ImageY=imagesCurrentInRound[3];
				// One drawn index picks both the correct choice and the sound effect, so the sound
				// always matches the image in that slot; e.g. index 2 gives ImageX's name as
				// SoundEffect.
				int goodAnswerIndex=ExtendedRandom.Instance.GetRandomWithMaximum(4);
				newRound.GoodAnswer=(Choice)goodAnswerIndex;
				newRound.SoundEffect=imagesCurrentInRound[goodAnswerIndex];
				newSet.Add(newRound);
			}
			return newSet;
		}
		/// <summary>
		/// The incoming string argument is overwritten before use, so its value never affects the
		/// result.
		/// </summary>
		string GetRandomString(List<string> allRound, string i)
		{
			ExtendedRandom random=ExtendedRandom.Instance;
			int randomIndex=random.GetRandomWithMaximum(allRound.Count);
			i=allRound[randomIndex];
			return i;
		}
		public void Replace(Set newSet, Set old)
		{
			// The old set is found by name, so a name with no match replaces the first set's
			// rounds; the new set's RoundList reference is assigned to it.
			GetSet(old.Name).RoundList=newSet.RoundList;
		}
		
		#region Initialize Instance (Singleton)
		public static readonly Sets Instance=new Sets();
		#endregion
	}
}
