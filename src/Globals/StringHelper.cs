using System;

namespace QuaneRen.Globals
{
	internal static class StringHelper
	{
		/// <summary>
		/// True для четырёх десятичных чисел 0..255, разделённых точками.
		/// </summary>
		internal static bool ValidateIP4(string text)
		{
			string[] parts = text.Split('.');
			if (parts.Length != 4)
				return false;
			foreach (string part in parts)
			{
				if (!IsNumeric(part) || part.Length > 3 || int.Parse(part) > 255)
					return false;
			}
			return true;
		}

		/// <summary>
		/// True для непустой строки из десятичных цифр.
		/// </summary>
		internal static bool IsNumeric(string text)
		{
			if (string.IsNullOrEmpty(text))
				return false;
			foreach (char c in text)
			{
				if (c < '0' || c > '9')
					return false;
			}
			return true;
		}
	}
}
