// ControlCreatorHome.cs が using で名前を挙げるだけの名前空間（中の型は使われていない）
namespace MachiCharTool.Data.EventTypeClass
{
}
