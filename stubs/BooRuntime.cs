// Small working replacement of the Boo runtime (Boo.Lang / Boo.Lang.Runtime) for this game:
// only the members the decompiled scripts call; late-bound calls are done by System.Reflection.
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace Boo.Lang
{
	[AttributeUsage(AttributeTargets.All)]
	public class DuckTypedAttribute : Attribute { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		const BindingFlags Declared = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		const BindingFlags NoWrap = BindingFlags.DoNotWrapExceptions;
		static readonly ConcurrentDictionary<(Type, string), MemberInfo> members = new ConcurrentDictionary<(Type, string), MemberInfo>();
		static readonly ConcurrentDictionary<Type, MethodInfo> boolOps = new ConcurrentDictionary<Type, MethodInfo>();

		// ---- members ----
		static MemberInfo FindMember(Type type, string name)
		{
			return members.GetOrAdd((type, name), k => {
				for (Type t = k.Item1; t != null; t = t.BaseType) {
					FieldInfo f = t.GetField(k.Item2, Declared);
					if (f != null) return f;
					foreach (PropertyInfo p in t.GetProperties(Declared))
						if (p.Name == k.Item2 && p.GetIndexParameters().Length == 0) return p;
				}
				return null;
			});
		}

		static MemberInfo Member(ref object target, string name)
		{
			if (target == null) throw new NullReferenceException("Cannot access member '" + name + "' of null.");
			MemberInfo m = target is Type st ? FindMember(st, name) : null;
			if (m != null) target = null; else m = FindMember(target.GetType(), name);
			if (m == null) throw new MissingMemberException(target.GetType().FullName, name);
			return m;
		}

		static bool IsStatic(MemberInfo m) => m is FieldInfo f ? f.IsStatic : ((PropertyInfo)m).GetAccessors(true)[0].IsStatic;

		public static object GetProperty(object target, string name)
		{
			// Boo's own GetProperty first hands the read to a target that implements IQuackFu,
			// through its QuackGet. This stub has no such path: it always reads a field or a
			// property found by reflection.
			MemberInfo m = Member(ref target, name);
			object obj = IsStatic(m) ? null : target;
			if (m is FieldInfo f) return f.GetValue(obj);
			PropertyInfo p = (PropertyInfo)m;
			MethodInfo g = p.GetGetMethod(true) ?? throw new MemberAccessException("Property '" + name + "' has no getter.");
			return g.Invoke(obj, NoWrap, null, null, null);
		}

		public static object SetProperty(object target, string name, object value)
		{
			// Boo's own SetProperty gives a target that implements IQuackFu its QuackSet. Here the
			// value always goes through reflection into a field or property, after ConvertTo.
			MemberInfo m = Member(ref target, name);
			object obj = IsStatic(m) ? null : target;
			if (m is FieldInfo f) { f.SetValue(obj, ConvertTo(value, f.FieldType)); return value; }
			PropertyInfo p = (PropertyInfo)m;
			MethodInfo s = p.GetSetMethod(true) ?? throw new MemberAccessException("Property '" + name + "' is read-only.");
			s.Invoke(obj, NoWrap, null, new object[] { ConvertTo(value, p.PropertyType) }, null);
			return value;
		}

		// ---- invocation ----
		public static object Invoke(object target, string name, object[] args)
		{
			// Boo's own Invoke passes the call to a target that implements IQuackFu, through its
			// QuackInvoke. This stub never does: it picks the best-scoring method by reflection or
			// calls a delegate-valued member.
			if (target == null) throw new NullReferenceException("Cannot invoke '" + name + "' on null.");
			args = args ?? new object[0];
			object[] call = null;
			MethodInfo best = target is Type st ? Resolve(st, name, args, true, out call) : null;
			if (best != null) target = null;
			else best = Resolve(target.GetType(), name, args, false, out call);
			if (best == null) {
				MemberInfo m = FindMember(target.GetType(), name);
				if (m != null && GetProperty(target, name) is Delegate d) return d.DynamicInvoke(args);
				throw new MissingMethodException(target.GetType().FullName, name);
			}
			return best.Invoke(best.IsStatic ? null : target, NoWrap, null, call, null);
		}

		static MethodInfo Resolve(Type type, string name, object[] args, bool staticOnly, out object[] call)
		{
			MethodInfo best = null; int bestScore = -1; call = null;
			for (Type t = type; t != null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(Declared)) {
					if (mi.Name != name || mi.ContainsGenericParameters || (staticOnly && !mi.IsStatic)) continue;
					object[] c; int s = Match(mi.GetParameters(), args, out c);
					if (s > bestScore) { best = mi; bestScore = s; call = c; }
				}
			return best;
		}

		// score of calling with these args (-1: not applicable); fills converted args
		static int Match(ParameterInfo[] ps, object[] args, out object[] call)
		{
			call = null;
			int n = ps.Length, score = 0;
			bool variadic = n > 0 && ps[n - 1].IsDefined(typeof(ParamArrayAttribute), false);
			int fixedCount = variadic ? n - 1 : n;
			if (args.Length > n && !variadic) return -1;
			object[] c = new object[n];
			for (int i = 0; i < fixedCount; i++) {
				if (i >= args.Length) {
					if (!ps[i].HasDefaultValue) return -1;
					c[i] = ps[i].DefaultValue; continue;
				}
				int s = Score(ps[i].ParameterType, args[i]);
				if (s < 0) return -1;
				score += s; c[i] = ConvertTo(args[i], ps[i].ParameterType);
			}
			if (variadic) {
				Type at = ps[n - 1].ParameterType, et = at.GetElementType();
				int s;
				if (args.Length == n && (s = Score(at, args[n - 1])) >= 3) { c[n - 1] = args[n - 1]; score += s; }
				else {
					int rest = Math.Max(0, args.Length - fixedCount);
					Array arr = Array.CreateInstance(et, rest);
					for (int i = 0; i < rest; i++) {
						if (Score(et, args[fixedCount + i]) < 0) return -1;
						arr.SetValue(ConvertTo(args[fixedCount + i], et), i);
					}
					c[n - 1] = arr;
				}
			}
			call = c;
			return score * 2 + (args.Length == n && !variadic ? 1 : 0);
		}

		static int Score(Type pt, object arg)
		{
			if (pt.IsByRef) pt = pt.GetElementType();
			if (arg == null) return !pt.IsValueType || Nullable.GetUnderlyingType(pt) != null ? 2 : -1;
			Type at = arg.GetType();
			if (at == pt) return 4;
			if (pt.IsInstanceOfType(arg)) return 3;
			if (IsNumber(at) && IsNumber(pt)) // widening (int->float, int->long...) beats narrowing
				return (IsFloat(pt) || !IsFloat(at)) && (IsFloat(pt) != IsFloat(at) || Type.GetTypeCode(pt) >= Type.GetTypeCode(at)) ? 2 : 1;
			if (IsNumber(at) || at.IsEnum || at == typeof(bool))
				if (IsNumber(pt) || pt.IsEnum || pt == typeof(bool)) return 1;
			if (pt == typeof(bool) || FindConversion(at, pt) != null) return 1;
			return -1;
		}

		// ---- conversions ----
		static bool IsNumber(Type t)
		{
			switch (Type.GetTypeCode(t)) {
				case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
				case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
				case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: return !t.IsEnum;
				default: return false;
			}
		}

		static bool IsFloat(Type t) => t == typeof(float) || t == typeof(double) || t == typeof(decimal);

		static MethodInfo FindConversion(Type from, Type to)
		{
			foreach (Type t in new[] { to, from })
				for (Type h = t; h != null; h = h.BaseType)
					foreach (MethodInfo m in h.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
						if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && to.IsAssignableFrom(m.ReturnType)) {
							ParameterInfo[] ps = m.GetParameters();
							if (ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(from)) return m;
						}
			return null;
		}

		static object ConvertTo(object value, Type to)
		{
			if (to == null || to == typeof(object)) return value;
			if (to.IsByRef) to = to.GetElementType();
			if (value == null) return to.IsValueType && Nullable.GetUnderlyingType(to) == null ? Activator.CreateInstance(to) : null;
			if (to.IsInstanceOfType(value)) return value;
			Type u = Nullable.GetUnderlyingType(to);
			if (u != null) return ConvertTo(value, u);
			Type from = value.GetType();
			bool numeric = IsNumber(from) || from.IsEnum || from == typeof(bool);
			if (to == typeof(bool) && (numeric || value is string)) return ToBool(value);
			if (numeric && (IsNumber(to) || to.IsEnum)) {
				Type target = to.IsEnum ? Enum.GetUnderlyingType(to) : to;
				object v = value is bool b ? (b ? 1 : 0) : from.IsEnum ? System.Convert.ChangeType(value, Enum.GetUnderlyingType(from)) : value;
				if (IsFloat(v.GetType()) && !IsFloat(target)) v = Math.Truncate(System.Convert.ToDouble(v));
				v = System.Convert.ChangeType(v, target);
				return to.IsEnum ? Enum.ToObject(to, v) : v;
			}
			if (to.IsEnum && value is string s) return Enum.Parse(to, s, true);
			MethodInfo op = FindConversion(from, to);
			if (op != null) return op.Invoke(null, NoWrap, null, new[] { value }, null);
			if (to == typeof(bool)) return ToBool(value);
			if (to == typeof(string)) return value.ToString();
			throw new InvalidCastException("Cannot convert " + from.FullName + " to " + to.FullName + ".");
		}

		public static object Coerce(object value, Type toType) => ConvertTo(value, toType);

		// ---- operators ----
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Addition" && (lhs is string || rhs is string)) return string.Concat(lhs, rhs);
			if (lhs != null && rhs != null && IsNumOrEnum(lhs) && IsNumOrEnum(rhs)) return Arithmetic(operatorName, lhs, rhs);
			for (int side = 0; side < 2; side++) {
				object o = side == 0 ? lhs : rhs;
				if (o == null) continue;
				object[] args = { lhs, rhs }, call;
				MethodInfo m = Resolve(o.GetType(), operatorName, args, true, out call);
				if (m != null) return m.Invoke(null, NoWrap, null, call, null);
			}
			switch (operatorName) {
				case "op_Equality": return EqualityOperator(lhs, rhs);
				case "op_Inequality": return !EqualityOperator(lhs, rhs);
				case "op_LessThan": return Compare(lhs, rhs) < 0;
				case "op_GreaterThan": return Compare(lhs, rhs) > 0;
				case "op_LessThanOrEqual": return Compare(lhs, rhs) <= 0;
				case "op_GreaterThanOrEqual": return Compare(lhs, rhs) >= 0;
			}
			throw new InvalidOperationException("Operator " + operatorName + " is not applicable to " + (lhs?.GetType().Name ?? "null") + " and " + (rhs?.GetType().Name ?? "null") + ".");
		}

		static bool IsNumOrEnum(object o) => IsNumber(o.GetType()) || o.GetType().IsEnum;

		static int Compare(object a, object b)
		{
			if (a is IComparable c && b != null && a.GetType() == b.GetType()) return c.CompareTo(b);
			throw new InvalidOperationException("Cannot compare " + (a?.GetType().Name ?? "null") + " and " + (b?.GetType().Name ?? "null") + ".");
		}

		static object Arithmetic(string op, object lhs, object rhs)
		{
			Type lt = lhs.GetType().IsEnum ? Enum.GetUnderlyingType(lhs.GetType()) : lhs.GetType();
			Type rt = rhs.GetType().IsEnum ? Enum.GetUnderlyingType(rhs.GetType()) : rhs.GetType();
			if (IsFloat(lt) || IsFloat(rt)) {
				bool dbl = lt == typeof(double) || rt == typeof(double) || lt == typeof(decimal) || rt == typeof(decimal);
				double a = System.Convert.ToDouble(lhs), b = System.Convert.ToDouble(rhs), r;
				switch (op) {
					case "op_Addition": r = a + b; break;
					case "op_Subtraction": r = a - b; break;
					case "op_Multiply": r = a * b; break;
					case "op_Division": r = a / b; break;
					case "op_Modulus": r = a % b; break;
					case "op_Exponentiation": r = Math.Pow(a, b); break;
					default: return CompareOp(op, a.CompareTo(b), a == b);
				}
				return dbl ? (object)r : (float)r;
			}
			bool wide = Type.GetTypeCode(lt) >= TypeCode.UInt32 || Type.GetTypeCode(rt) >= TypeCode.UInt32;
			long x = System.Convert.ToInt64(lhs), y = System.Convert.ToInt64(rhs), z;
			switch (op) {
				case "op_Addition": z = x + y; break;
				case "op_Subtraction": z = x - y; break;
				case "op_Multiply": z = x * y; break;
				case "op_Division": z = x / y; break;
				case "op_Modulus": z = x % y; break;
				case "op_BitwiseAnd": z = x & y; break;
				case "op_BitwiseOr": z = x | y; break;
				case "op_ExclusiveOr": z = x ^ y; break;
				case "op_ShiftLeft": z = x << (int)y; break;
				case "op_ShiftRight": z = x >> (int)y; break;
				case "op_Exponentiation": return Math.Pow(x, y);
				default: return CompareOp(op, x.CompareTo(y), x == y);
			}
			return wide ? (object)z : unchecked((int)z);
		}

		static object CompareOp(string op, int cmp, bool eq)
		{
			switch (op) {
				case "op_LessThan": return cmp < 0;
				case "op_GreaterThan": return cmp > 0;
				case "op_LessThanOrEqual": return cmp <= 0;
				case "op_GreaterThanOrEqual": return cmp >= 0;
				case "op_Equality": return eq;
				case "op_Inequality": return !eq;
			}
			throw new InvalidOperationException("Operator " + op + " is not applicable to numbers.");
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (ReferenceEquals(lhs, rhs)) return true;
			if (lhs == null) return rhs.Equals(null);
			if (rhs == null) return lhs.Equals(null);
			if (IsNumber(lhs.GetType()) && IsNumber(rhs.GetType())) {
				if (IsFloat(lhs.GetType()) || IsFloat(rhs.GetType())) return System.Convert.ToDouble(lhs) == System.Convert.ToDouble(rhs);
				if (lhs is ulong || rhs is ulong) return System.Convert.ToDecimal(lhs) == System.Convert.ToDecimal(rhs);
				return System.Convert.ToInt64(lhs) == System.Convert.ToInt64(rhs);
			}
			return lhs.Equals(rhs);
		}

		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool b) return b;
			if (value is string s) return s.Length != 0;
			Type t = value.GetType();
			if (IsNumber(t) || t.IsEnum) return System.Convert.ToDouble(value) != 0;
			MethodInfo op = boolOps.GetOrAdd(t, k => FindConversion(k, typeof(bool)));
			return op == null || (bool)op.Invoke(null, NoWrap, null, new[] { value }, null);
		}

		public static int UnboxInt32(object value)
		{
			if (value == null) throw new NullReferenceException("Cannot unbox null to int.");
			if (value is int i) return i;
			if (value is float f) return System.Convert.ToInt32(f); // as Boo: IConvertible.ToInt32 rounds to the nearest
			if (value is double d) return System.Convert.ToInt32(d);
			if (value is bool b) return b ? 1 : 0;
			return (int)ConvertTo(value, typeof(int));
		}

		public static int NormalizeArrayIndex(Array array, int index) => index < 0 ? index + array.Length : index;
	}
}
