using System.Collections.Generic;
namespace GameEngine.DictionaryNS
{
	/// <summary>
	/// Time Increase: O(1); Memory increase: O(1); where I = call to ListDictionary Methods count and A = amount of values per key.
	/// </summary>
	internal sealed class ListDictionary<ValueType>
	{
		#region Attributes
		Dictionary<System.Type, List<ValueType>> Dictionary
		{
			get;
			set;
		}
		#endregion
		#region Constructor
		public ListDictionary()
		{
			Dictionary=new Dictionary<System.Type, List<ValueType>>();
		}
		#endregion
		#region Methods
		/// <summary>
		/// Throws KeyNotFoundException for an unknown key; call Contains first.
		/// </summary>
		public List<ValueType> GetValueList(System.Type key)
		{
			return Dictionary[key];
		}
		public bool Contains(System.Type key)
		{
			return Dictionary.ContainsKey(key);
		}
		/// <summary>
		/// If the key and the value already exist then the call is ignored.<br/>
		/// If the key already exist and the value not, a new value is added.<br/>
		/// Otherwise a new key and a new value is added.
		/// Time Increase: O(1); Memory increase: O(A) where A = amount of values;
		/// </summary>
		/// <param name='keyType'>
		/// Key type.
		/// </param>
		/// <param name='value'>
		/// Value.
		/// </param>
		public void RegisterPair(System.Type keyType, ValueType value)
		{
			if(Dictionary.ContainsKey(keyType))
			{
				if(Dictionary[keyType].Contains(value) == false)
				{
					Dictionary[keyType].Add(value);
				}
				else
				{
				
				}
			}
			else
			{
				List<ValueType> valueList=new List<ValueType>();
				valueList.Add(value);
				// Keys are message types, and each key's list keeps its values in registration
				// order.
				Dictionary[keyType]=valueList;
			}
		}
		/// <summary>
		/// Drops the key and every value under it; an unknown key is ignored.
		/// </summary>
		public void UnregisterKey(System.Type keyType)
		{
			if(Dictionary.Remove(keyType) == false)
			{
			
			}
		}
		/// <summary>
		/// Removes only the first equal value; an empty list stays under its key, so Contains is
		/// still true.
		/// </summary>
		public void RemoveValue(System.Type keyType, ValueType value)
		{
			if(Dictionary.ContainsKey(keyType))
			{
				if(Dictionary[keyType].Remove(value) == false)
				{
				
				}
			}
			else
			{
			
			}
		}
		#endregion
	}
}
