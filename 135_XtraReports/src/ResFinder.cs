/// <summary>
/// Declares an empty, non-static class with no members or base type.
/// </summary>
class ResFinder {
}
