using Utilities;

namespace Elsanex.Menu__Modiriyati.Balance
{
    /// <summary>An order of a list: by a field, as text or as a number, up or down.</summary>
    public class Orders
    {
        public Orders(OrderType type, string field, OrderDirection direction)
        {
            Type = type;
            Field = field;
            Direction = direction;
        }

        public OrderType Type { get; private set; }
        public string Field { get; private set; }
        public OrderDirection Direction { get; private set; }
    }
}
