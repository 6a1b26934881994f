namespace GALDALOR.Instruments.Common
{
	public enum BackgroundScale { DISABLED, Form }

	public enum BevelTypeEnum { None, NONE = None, Flat, Raised, Button }

	public enum BorderType { None, Solid, BloodyPlastic, Etching, Etching2, Bezel1 }

	public enum FillType { Solid, Gradient, ForwardDiagonal }

	public enum MarkStyle { None, Circle, Triangle, RectTriangle = Triangle, FlatTriangle, Pointer }

	public enum TickStyle { Rectangle = 0, Right = 2, SolidTriangle = 3 }

	public enum RotationDirectionEnum { CW, CCW, Clockwise = CW, CounterClockwise = CCW }

	public enum MouseControlStyle { ContinuousCapture, SnapToPosition }

	public enum DisplayDirection { West_East, East_West, North_South, South_North }

	public enum DisplayOrientation { Horizontal_X_Positive, Horizontal_X_Negative, Vertical_Y_Positive, Vertical_Y_Negative }

	public enum LEDMode { Normal, Blink, HighIntensityBlink }

	public enum LEDShapeStyle { Rectangle, Ellipse }

	public enum LinearNeedleStyle { Needle, Triangle, Rectangular, Bar, Bar2 }

	public enum NeedleStyle { Simple, Mirage }

	public enum NumericLedDisplayMode { Number, Text }
}
