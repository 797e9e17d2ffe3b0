namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// A delegate used to encrypt real-time messages, before copying it into
	/// the transmit buffer, or decrypt them after copying from the receive buffer.
	/// </summary>
	public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
