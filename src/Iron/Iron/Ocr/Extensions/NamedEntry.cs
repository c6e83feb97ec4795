/*
 * Mutable data holder pairing a name with text, a number and a description. Each property reads
 * and writes its own backing field without validation, so strings may be null and Number starts at
 * zero.
 */
namespace Iron.Ocr.Extensions;
public class NamedEntry
{
	private string nameValue;

	private string textValue;

	private int numberValue;

	private string descriptionValue;

	public string Name
	{
		get
		{
			return nameValue;
		}
		set
		{
			nameValue = value;
		}
	}

	public string Text
	{
		get
		{
			return textValue;
		}
		set
		{
			textValue = value;
		}
	}

	public int Number
	{
		get
		{
			return numberValue;
		}
		set
		{
			numberValue = value;
		}
	}

	public string Description
	{
		get
		{
			return descriptionValue;
		}
		set
		{
			descriptionValue = value;
		}
	}
}
