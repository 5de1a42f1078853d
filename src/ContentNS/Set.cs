/*
 * Holds a named, ordered list of GameRound objects behind thin add, remove, count and index
 * wrappers. The copy constructor builds a new list of GameRound copies instead of sharing the
 * source list.
 */
using System.Collections.Generic;

namespace GameEngine.ContentNS
{
  public class Set
  {
    public List<GameRound> RoundList { get; set; }
    public string Name { get; set; }

    public Set()
    {
      RoundList = new List<GameRound>();
      Name = "";
    }

    public Set(Set copyToDo)
    {
      this.Name = copyToDo.Name;
      this.RoundList = new List<GameRound>();

      foreach (GameRound r in copyToDo.RoundList)
      {
        this.RoundList.Add(new GameRound(r));
      }
    }

    public void Add(GameRound gameRound)
    {
      RoundList.Add(gameRound);
    }

    public void Remove(GameRound gameRound)
    {
      RoundList.Remove(gameRound);
    }

    public int Count()
    {
      return RoundList.Count;
    }

    public GameRound GetRound(int index)
    {
      // An index outside 0 to Count() minus 1 throws ArgumentOutOfRangeException, as List indexing
      // does.
      return RoundList[index];
    }
  }
}
