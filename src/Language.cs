/*
 * The display language to use, either the national language or English.
 */
namespace WOTStatistics.Core {
    public enum Language {
        National,
        English
    }
}
