/*
 * Declares delegate types that match the signatures of UI-update methods, so those methods can be
 * passed to Control.Invoke and run again on the thread that owns the control, as
 * MyClientUdp.changeImage does with PictureBoxHandler. The class holds no state; the delegates are
 * used through its name.
 */
using System;
using System.Windows.Forms;

using System.Drawing;

namespace TalsaVo.Src.Handlers
{
	public class MyHandlers
	{
		public MyHandlers()
		{
		}

		public delegate void StringHandler(string str);

		public delegate void LabelHandler(Label lab);

		public delegate void PictureBoxHandler(PictureBox pictureBox);

		public delegate void BooleanHandler(bool state);

		public delegate void ObjectHandler(Object obj);

		public delegate void ObjectTabHandler(Object[] objTab);

		public delegate void IntHandler(int val);

		public delegate void ColorHandler(Color color);
		
		public delegate void VoidHandler();

		public delegate void ChangeTextOfTextBoxHandler(TextBox txtBox, string txt);

		public delegate void ChangeStateOfCheckBoxHandler(CheckBox chkBox, bool state);

		public delegate void DataGridViewCellHandler(DataGridViewCell cell);
	}
}
