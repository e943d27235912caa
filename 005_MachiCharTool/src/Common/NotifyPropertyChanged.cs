// FormMachiChar.cs が using で名前を挙げるだけの名前空間（中の型は使われていない）
namespace MachiCharTool.Common.NotifyPropertyChanged
{
}
