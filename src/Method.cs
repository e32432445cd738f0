/*
 * Enumerates the parsing methods; ICAD is its only value.
 */
namespace com.bratanix {
    public enum Method {
        ICAD
    }
}
