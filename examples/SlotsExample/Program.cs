using System;
using System.Windows;
using System.Windows.Controls;
using ConnectFourControls;
using ConnectFourControls.VM;

namespace SlotsExample
{
  /// <summary>
  /// A window with a row of eight Slots, each kept in step with its own SlotVM: a left click on a
  /// slot that is not locked drops red or yellow in turn and locks it, a right click marks it as
  /// winning.
  /// </summary>
  public class Program
  {
    private static bool _RedsTurn = true;

    [STAThread]
    public static void Main()
    {
      StackPanel SlotsRow = new StackPanel { Orientation = Orientation.Horizontal };
      for (uint Col = 0; Col < 8; Col++)
        SlotsRow.Children.Add(CreateSlot(Col));
      Window MainWindow = new Window { Title = "Slots", Content = SlotsRow, SizeToContent = SizeToContent.WidthAndHeight };
      new Application().Run(MainWindow);
    }

    private static Slot CreateSlot(uint Col)
    {
      Slot NewSlot = new Slot();
      SlotVM ViewModel = new SlotVM { Row = 0, Col = Col };
      ViewModel.PropertyChanged += (sender, e) =>
      {
        if (e.PropertyName == "ColorState")
          NewSlot.CurrentColorState = ViewModel.ColorState;
      };
      NewSlot.MouseLeftButtonUp += (sender, e) =>
      {
        if (ViewModel.IsLocked)
          return;
        ViewModel.ColorState = _RedsTurn ? Slot.ColorStateEnum.RedState : Slot.ColorStateEnum.YellowState;
        ViewModel.IsLocked = true;
        _RedsTurn = !_RedsTurn;
      };
      NewSlot.MouseRightButtonUp += (sender, e) => ViewModel.SetToWinningState();
      return NewSlot;
    }
  }
}
