/*
 * Declares five named integer values, numbered from zero.
 */
namespace POS {

    public enum CustomerDispiayType {
        /// <summary>
        /// Price is 1 and Change is 4, so reordering renumbers them.
        /// </summary>
        Clear = 0, Price, Total, Recive, Change
    }
}
