namespace Epic.Release.Security
{
	public enum HashAlgorithmType
	{
		Unknown = 0,
		MD5,
		Sha256
	}
}
