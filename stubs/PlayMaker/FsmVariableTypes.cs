// Stand-in for the PlayMaker variable types (HutongGames.PlayMaker.FsmInt, FsmFloat, … FsmEvent):
// a named value with IsNone, built implicitly from the plain value; ToString shows the value.
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public abstract class NamedVariable
	{
		public string Name { get; set; }

		// True when the field is left as "None" (no value or variable given).
		public bool IsNone { get; set; }

		public abstract object RawValue { get; set; }

		public override string ToString() => IsNone ? "None" : (RawValue?.ToString() ?? "null");
	}

	public abstract class NamedVariable<T> : NamedVariable
	{
		public T Value { get; set; }

		public override object RawValue
		{
			get => Value;
			set => Value = (T)value;
		}
	}

	public class FsmInt : NamedVariable<int>
	{
		public static implicit operator FsmInt(int value) => new FsmInt { Value = value };
	}

	public class FsmFloat : NamedVariable<float>
	{
		public static implicit operator FsmFloat(float value) => new FsmFloat { Value = value };
	}

	public class FsmBool : NamedVariable<bool>
	{
		public static implicit operator FsmBool(bool value) => new FsmBool { Value = value };
	}

	public class FsmString : NamedVariable<string>
	{
		public static implicit operator FsmString(string value) => new FsmString { Value = value };
	}

	public class FsmGameObject : NamedVariable<GameObject>
	{
		public static implicit operator FsmGameObject(GameObject value) => new FsmGameObject { Value = value };
	}

	public class FsmVector2 : NamedVariable<Vector2>
	{
		public static implicit operator FsmVector2(Vector2 value) => new FsmVector2 { Value = value };
	}

	public class FsmVector3 : NamedVariable<Vector3>
	{
		public static implicit operator FsmVector3(Vector3 value) => new FsmVector3 { Value = value };
	}

	public class FsmColor : NamedVariable<Color>
	{
		public static implicit operator FsmColor(Color value) => new FsmColor { Value = value };
	}

	public class FsmMaterial : NamedVariable<Material>
	{
		public static implicit operator FsmMaterial(Material value) => new FsmMaterial { Value = value };
	}

	public enum OwnerDefaultOption
	{
		UseOwner,
		SpecifyGameObject
	}

	// "Use owner" or a specific GameObject, resolved by Fsm.GetOwnerDefaultTarget.
	public class FsmOwnerDefault
	{
		public OwnerDefaultOption OwnerOption { get; set; }

		public FsmGameObject GameObject { get; set; }

		public override string ToString() =>
			OwnerOption == OwnerDefaultOption.UseOwner ? "Owner" : (GameObject?.ToString() ?? "null");
	}

	// A variable of any type; SetValue also writes the bound variable (NamedVar) when there is one.
	public class FsmVar
	{
		public NamedVariable NamedVar { get; set; }

		public object Value { get; private set; }

		public void SetValue(object value)
		{
			Value = value;
			if (NamedVar != null)
				NamedVar.RawValue = value;
		}

		public override string ToString() => Value?.ToString() ?? "null";
	}

	public class FsmEvent
	{
		public FsmEvent(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public override string ToString() => Name;
	}
}
