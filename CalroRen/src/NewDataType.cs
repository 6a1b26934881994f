namespace CalroRen
{
	/// <summary>
	/// Which part of the unit's new data IxtaRioCommsNewData found: known items, or items of
	/// data type 250 or 251 (251: a bad data crc).
	/// </summary>
	public enum NewDataType
	{
		NDTKNOWN,
		NDT250,
		NDT251,
	}
}
