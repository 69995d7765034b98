using Jalnora.Packages.Patterns.Custom;

// The pattern engine finds the pattern's implementation through this attribute.
[assembly: PatternImplementation(typeof(Jalnora.Patterns.WorkWith.WorkWithPattern))]
