/// <summary>
/// Mutable holder for activation details with no checks in any setter, so null or empty values are
/// stored as given. Name and Features start as null, while every other string starts empty, so
/// readers of those two must handle null.
/// </summary>
internal sealed class ActivationInfo
{
	private string _name;

	private bool _isTrial;

	private string[] _features;

	private string _machineId = string.Empty;

	private string _userName = string.Empty;

	private string _email = string.Empty;

	private string _organization = string.Empty;

	private string _licenseCode = string.Empty;

	public ActivationInfo()
	{
	}

	public string Name
	{
		get
		{
			return _name;
		}
		set
		{
			_name = value;
		}
	}

	public string GetMachineId()
	{
		return _machineId;
	}

	public void SetMachineId(string a)
	{
		_machineId = a;
	}

	public string GetUserName()
	{
		return _userName;
	}

	public void SetUserName(string a)
	{
		_userName = a;
	}

	public string GetEmail()
	{
		return _email;
	}

	public void SetEmail(string a)
	{
		_email = a;
	}

	public bool GetIsTrial()
	{
		return _isTrial;
	}

	public void SetIsTrial(bool a)
	{
		_isTrial = a;
	}

	public string GetOrganization()
	{
		return _organization;
	}

	public void SetOrganization(string a)
	{
		_organization = a;
	}

	/// <summary>
	/// Returns and stores the array itself, so a caller that changes its elements changes this
	/// object's features too.
	/// </summary>
	public string[] Features
	{
		get
		{
			return _features;
		}
		set
		{
			_features = value;
		}
	}

	public string GetLicenseCode()
	{
		return _licenseCode;
	}

	public void SetLicenseCode(string a)
	{
		_licenseCode = a;
	}
}
