using System.Collections.Specialized;

namespace IxriNia
{
	public class DataPointDictionary : ListDictionary
	{
		internal DataPointDictionary()
			: base()
		{
		}

		public void Add(object oKey, object oValue) 
		{
			base.Add((string)oKey, (float)oValue);
		}

		public object this[object strKey]
		{
			get
			{
				return (float)(base[strKey]);
			}
		}
	}
}
