/*
 * Narrows ListDictionary to string keys and float values: Add casts both, and the indexer unboxes
 * each stored value as a float.
 */
using System.Collections.Specialized;

namespace IxriNia
{
	public class DataPointDictionary : ListDictionary
	{
		internal DataPointDictionary()
			: base()
		{
		}

		new public void Add(object oKey, object oValue) 
		{
			base.Add((string)oKey, (float)oValue);
		}

		new public object this[object strKey]
		{
			get
			{
				return (float)(base[strKey]);
			}
		}
	}
}
