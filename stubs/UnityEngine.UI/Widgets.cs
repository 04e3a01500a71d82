// Stand-in for the UnityEngine.UI widgets (Unity UI): Text, Image, Selectable, ColorBlock, Button,
// Slider, Scrollbar, InputField, ScrollRect. Plain data holders with the members the scripts call;
// the ranges are Unity's (a Scrollbar's value and an Image's fillAmount in 0..1).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Text : Graphic
	{
		[SerializeField] string m_Text = "";

		public virtual string text
		{
			get { return m_Text; }
			set { m_Text = value ?? ""; }
		}
	}

	public class Image : Graphic
	{
		[SerializeField] Sprite m_Sprite;
		[SerializeField] float m_FillAmount = 1f;

		public Sprite sprite
		{
			get { return m_Sprite; }
			set { m_Sprite = value; }
		}

		public float fillAmount
		{
			get { return m_FillAmount; }
			set { m_FillAmount = Mathf.Clamp01(value); }
		}
	}

	public struct ColorBlock
	{
		public Color disabledColor;

		public static ColorBlock defaultColorBlock
		{
			get { return new ColorBlock { disabledColor = new Color(200f / 255f, 200f / 255f, 200f / 255f, 128f / 255f) }; }
		}
	}

	public class Selectable : UIBehaviour
	{
		[SerializeField] bool m_Interactable = true;
		[SerializeField] ColorBlock m_Colors = ColorBlock.defaultColorBlock;

		public bool interactable
		{
			get { return m_Interactable; }
			set { m_Interactable = value; }
		}

		public ColorBlock colors
		{
			get { return m_Colors; }
			set { m_Colors = value; }
		}
	}

	public class Button : Selectable
	{
	}

	public class Slider : Selectable
	{
		[SerializeField] float m_MinValue = 0f;
		[SerializeField] float m_MaxValue = 1f;
		[SerializeField] float m_Value;

		public float minValue { get { return m_MinValue; } set { m_MinValue = value; } }

		public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; } }

		public float value
		{
			get { return m_Value; }
			set { m_Value = Mathf.Clamp(value, m_MinValue, m_MaxValue); }
		}
	}

	public class Scrollbar : Selectable
	{
		[SerializeField] float m_Value;

		public float value
		{
			get { return m_Value; }
			set { m_Value = Mathf.Clamp01(value); }
		}
	}

	public class InputField : Selectable
	{
		[SerializeField] string m_Text = "";

		public string text
		{
			get { return m_Text; }
			set { m_Text = value ?? ""; }
		}
	}

	public class ScrollRect : UIBehaviour
	{
		public enum MovementType
		{
			Unrestricted,
			Elastic,
			Clamped,
		}

		[SerializeField] MovementType m_MovementType = MovementType.Elastic;

		public MovementType movementType
		{
			get { return m_MovementType; }
			set { m_MovementType = value; }
		}
	}
}
