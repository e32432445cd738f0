/*
 * Plain field holder for one parsed invoice item's values.
 */
namespace com.bratanix {
    public sealed class PacketData {
        public string code, description, unit;
        public decimal quantity, price, discountper, discount, finalvalue, vatperc;
    }
}
