/*
 * Declares a public class with no members, so it holds no state and does no work.
 */
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.MsBuild.Common;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.CodeDom;

using Jalnora.Architecture.Common.Services;

namespace Elderen.Tasks.IdeWeb
{
    public class IdeWebPlaceholder
    {
    }
}
