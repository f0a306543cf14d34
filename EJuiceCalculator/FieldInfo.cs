namespace EJuiceCalculator
{
	/// <summary>
	/// Per merge field state; RowIndex and ColIndex are -1 unless the field sits in a repeating
	/// row.
	/// </summary>
	public class FieldInfo
	{
		public string FieldName = "";
		public bool Repeatable = false;
		public int RowIndex=-1;
		public int ColIndex=-1;
		public bool NonRepeatablePrinted = false;
	}
}
