/*
 * Enumeration of dial styles: three named ones and Custom, valued 0 to 3.
 */
namespace GALDALOR.Instruments.Knob
{
	public enum DialStyle { Circle, Diamond, DogBone, Custom }
}
