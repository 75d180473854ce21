// Small working replacement of the UnityScript runtime (UnityScript.Lang) for this game:
// only the members the decompiled scripts call; late-bound calls are done by System.Reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public abstract class ValueTypeChange
		{
			public abstract void Propagate();
		}

		public class MemberValueTypeChange : ValueTypeChange
		{
			public readonly object Target, Value;
			public readonly string Member;
			public MemberValueTypeChange(object target, string member, object value) { Target = target; Member = member; Value = value; }
			// only boxed value types need writing back; reference values were changed in place
			public override void Propagate()
			{
				if (Target != null && Value != null && Value.GetType().IsValueType) RuntimeServices.SetProperty(Target, Member, Value);
			}
		}

		public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
		{
			foreach (ValueTypeChange c in changes) c.Propagate();
		}

		// enumerates an IList by index so that Update can write the (value type) element back
		class ListEnumerator : IEnumerator
		{
			readonly IList list; int index = -1;
			public ListEnumerator(IList list) { this.list = list; }
			public object Current => list[index];
			public bool MoveNext() => ++index < list.Count;
			public void Reset() { index = -1; }
			public void Set(object value) { if (!list.IsReadOnly && index >= 0 && index < list.Count && !ReferenceEquals(list[index], value)) list[index] = value; }
		}

		static IEnumerable<object> Single(object o) { yield return o; }

		public static IEnumerator GetEnumerator(object obj)
		{
			if (obj == null) return Type.EmptyTypes.GetEnumerator();
			if (obj is IList list && !(obj is string)) return new ListEnumerator(list);
			if (obj is IEnumerable e) return e.GetEnumerator();
			if (obj is IEnumerator en) return en;
			MethodInfo m = obj.GetType().GetMethod("GetEnumerator", Type.EmptyTypes);
			if (m != null && typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) return (IEnumerator)m.Invoke(obj, null);
			return Single(obj).GetEnumerator();
		}

		public static void Update(IEnumerator e, object newValue)
		{
			if (e is ListEnumerator le) le.Set(newValue);
		}

		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			object result = RuntimeServices.Invoke(target, name, args);
			if (result is IEnumerator routine && target != null && (scriptBaseType == null || scriptBaseType.IsInstanceOfType(target))) {
				MethodInfo start = target.GetType().GetMethod("StartCoroutine", BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(IEnumerator) }, null);
				if (start != null) return start.Invoke(target, BindingFlags.DoNotWrapExceptions, null, new object[] { routine }, null);
			}
			return result;
		}
	}

	// UnityScript's dynamic Array: a growable list of objects
	public class Array : IList
	{
		readonly List<object> items = new List<object>();

		public Array() { }
		public Array(params object[] values) { items.AddRange(values); }

		public int length
		{
			get => items.Count;
			set {
				if (value < items.Count) items.RemoveRange(value, items.Count - value);
				while (items.Count < value) items.Add(null);
			}
		}

		public object this[int index]
		{
			get => items[index];
			set { if (index >= items.Count) length = index + 1; items[index] = value; }
		}

		public int Count => items.Count;
		public bool IsReadOnly => false;
		public bool IsFixedSize => false;
		public bool IsSynchronized => false;
		public object SyncRoot => items;
		public int Add(object value) { items.Add(value); return items.Count - 1; }
		public void Clear() => items.Clear();
		public bool Contains(object value) => items.Contains(value);
		public int IndexOf(object value) => items.IndexOf(value);
		public void Insert(int index, object value) => items.Insert(index, value);
		public void Remove(object value) => items.Remove(value);
		public void RemoveAt(int index) => items.RemoveAt(index);
		public void CopyTo(System.Array array, int index) => ((ICollection)items).CopyTo(array, index);
		public IEnumerator GetEnumerator() => items.GetEnumerator();
		public override string ToString() => string.Join(",", items);
	}
}
