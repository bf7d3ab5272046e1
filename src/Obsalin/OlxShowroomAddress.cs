/*
 * Holds a postal address and a coordinate pair as eight separate strings. Each property stores and
 * returns its value unchanged, with no validation, trimming or parsing, and returns null until
 * set.
 */
using System.Diagnostics;

namespace Obsalin;

public class OlxShowroomAddress
{
	/// <summary>
	/// Each backing field is hidden from the debugger's variable views, so only the matching
	/// property shows and no value appears twice.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _pincode;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _addressLine1;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _addressLine2;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _locality;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _city;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _state;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _latitude;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _longitude;

	public string Pincode
	{
		get
		{
			return this._pincode;
		}
		set
		{
			this._pincode = value;
		}
	}

	public string addressLine1
	{
		get
		{
			return this._addressLine1;
		}
		set
		{
			this._addressLine1 = value;
		}
	}

	public string addressLine2
	{
		get
		{
			return this._addressLine2;
		}
		set
		{
			this._addressLine2 = value;
		}
	}

	public string locality
	{
		get
		{
			return this._locality;
		}
		set
		{
			this._locality = value;
		}
	}

	public string city
	{
		get
		{
			return this._city;
		}
		set
		{
			this._city = value;
		}
	}

	public string state
	{
		get
		{
			return this._state;
		}
		set
		{
			this._state = value;
		}
	}

	/// <summary>
	/// Latitude and longitude are kept as text, not numbers, so code that needs arithmetic must
	/// parse them itself and handle null or malformed values.
	/// </summary>
	public string latitude
	{
		get
		{
			return this._latitude;
		}
		set
		{
			this._latitude = value;
		}
	}

	public string longitude
	{
		get
		{
			return this._longitude;
		}
		set
		{
			this._longitude = value;
		}
	}
}
