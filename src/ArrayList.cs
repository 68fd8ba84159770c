using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable

namespace Vectrix.VxLib {

	/// <summary>
	/// Typed collocation, extended from dictionary.
	/// </summary>
	public class AttributeBag : Hashtable, ITypedCloneable<AttributeBag> {

		public AttributeBag() : base(10){}

		/// <summary>
		/// This is a shallow copy: the values are shared, not cloned.
		/// </summary>
		public AttributeBag(AttributeBag attr){
			foreach(DictionaryEntry p in attr)
				Add(p.Key, p.Value);
		}

		/// <summary>
		/// It does not overwrite attributes already set.
		/// </summary>
		/// <param name="attr">Attribute.</param>
		public AttributeBag merge(AttributeBag attr){
			// The receiver's keys win, and only the missing keys come in from attr.
			foreach(DictionaryEntry p in attr){
				if(!Contains(p.Key))
					Add(p.Key, p.Value);
			}
			return this;
		}

		/// <summary>
		/// It does not mutate this instance.
		/// </summary>
		/// <param name="attr">Attribute.</param>
		public AttributeBag getMerge(AttributeBag attr){
			return this.clone().merge(attr);
		}

		public AttributeBag clone(){
			return new AttributeBag(this);
		}
	}


	/// <summary>
	/// List supporting deep cloning of its elements.
	/// </summary>
	public class ListC<T> : List<T>, ITypedCloneable<ListC<T>> {
		public ListC() : base(){}
		public ListC(int capacity) : base(capacity){}
		/// <summary>
		/// Keeps only the values, in the dictionary's enumeration order.
		/// </summary>
		public ListC(Dictionary<T, T> dict){
			foreach(KeyValuePair<T, T> kvp in dict)
				base.Add(kvp.Value);
		}
		/// <summary>
		/// This is a deep copy, and every element must implement ITypedCloneable&lt;T&gt; or the
		/// cast throws.
		/// </summary>
		public ListC(ListC<T> listc){
			ITypedCloneable<T> t;
			foreach(T x in listc){
				t = (ITypedCloneable<T>)x;
				base.Add(t.clone());
			}
		}

		public ListC<T> clone(){
			return new ListC<T>(this);
		}
	}

	/// <summary>
	/// Every element must implement ICloneable.
	/// </summary>
	public class ArrayListCloneable : ArrayList, ICloneable {

		public ArrayListCloneable() : base() {}

		public ArrayListCloneable(ArrayListCloneable arr){
			foreach(ICloneable obj in arr)
				Add(obj.Clone());
		}

		public override object Clone(){
			return new ArrayListCloneable(this);
		}
	}
}
