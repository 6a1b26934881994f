using System.Drawing;
using System.Windows.Forms;

namespace GALDALOR.Instruments.Common
{
	public interface IBaseControl
	{
		bool IsInitializing();
		void SetDirty(bool dirty);
		void StaticUpdate();
		void DynamicUpdate();
	}

	/// <summary>
	/// What every drawn part, and every collection of parts, offers its control and the config dialog.
	/// </summary>
	public interface IBaseObject
	{
		void OnPaint(Graphics g);
		void SetControl(IBaseControl basecontrol);
		IBaseControl GetBaseControl();
		string GetName();
		void PutName(string name);
		void WriteXML(XMLPersist info);
		void ReadXML(XMLPersist info);
		void ConfigureTree(UIConfigDialog dlg, TreeNode treenode);
		void TreeGetFocus();
		bool TreeRemove();
	}

	public interface IBaseCollectionObject
	{
		void Initialize(IBaseControl basecontrol, BaseCollection collection);
	}

	public interface IBaseCollection
	{
		object Find(object index);
		void RemoveObject(object o);
		IBaseObject CreateNew();
		bool Paste(IBaseObject o);
	}

	/// <summary>
	/// Maps values to angles (degrees, measured from +Y toward +X) and back.
	/// </summary>
	public interface IScale
	{
		double MinValue { get; }
		double MaxValue { get; }
		float GetPosition(double value);
		float GetAngleFromPoint(PointF point);
		double GetValueFromPoint(PointF point);
		double GetValueFromAngle(float angle);
	}

	public interface IUsesImages
	{
		ImageCollection Images { get; }
	}

	public interface IFlashTrackInfo
	{
		void Configure(string context, FlashTrackBar bar);
	}

	public interface ITrack2DBarInfo
	{
		void Configure(string context, Track2DBar bar);
	}
}
