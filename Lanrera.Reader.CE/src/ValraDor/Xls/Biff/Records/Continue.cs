namespace ValraDor.Xls.Biff.Records
{
	// A BIFF CONTINUE record: the rest of a record too long for one, such as the shared strings.
	internal class Continue : Record
	{
		public Continue()
		{
		}
	}
}
