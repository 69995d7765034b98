using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Architecture.Common.Descriptors
{
  /// <summary>
  /// Class holding reserved output types. They are immutable.
  /// </summary>
  public class ReservedOutputType
  {
    /// <summary>
    /// Gets the start of the reserved range
    /// </summary>
    /// <value>The reserved range start.</value>
    private int RangeStart { get; set; }

    /// <summary>
    /// Gets the end of the reserved range
    /// </summary>
    /// <value>The reserved range end.</value>
    private int RangeEnd { get { return this.RangeStart + this.Length - 1; } }

    /// <summary>
    /// Gets the length of the range
    /// </summary>
    /// <value>The length.</value>
    private int Length { get; set; }

    /// <summary>
    /// Gets the package id that requested the output types.
    /// </summary>
    /// <value>The package id.</value>
    public Guid PackageId { get; private set; }

    /// <summary>
    /// Gets a value indicating whether this instance is state dependent.
    /// </summary>
    /// <value><c>true</c> if state-dependent; otherwise, <c>false</c>.</value>
    public bool StateDependent { get; private set; }

    /// <summary>
    /// Gets a value indicating whether this instance is version independent.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if version-independent; otherwise, <c>false</c>.
    /// </value>
    public bool VersionIndependent { get; private set; }

    /// <summary>
    /// Constructor for a new Reserved output type range
    /// </summary>
    /// <param name="outputType">Output type start</param>
    /// <param name="length">Length</param>
    /// <param name="stateDependent">Denotes if the outputs in the range are state-dependent</param>
    /// <param name="versionIndependent">Denotes if the outputs in the range are version independent</param>
    /// <param name="package">Package id</param>
    public ReservedOutputType(int outputType, int length, bool stateDependent, bool versionIndependent, Guid package)
    {
      // The range covers outputType to outputType plus length minus one; for example start 100 and
      // length 5 reserve 100 to 104.
      this.RangeStart = outputType;
      this.Length = length;
      this.StateDependent = stateDependent;
      this.VersionIndependent = versionIndependent;
      this.PackageId = package;
    }

    /// <summary>
    /// Determines whether [is reserved] [the specified output type].
    /// </summary>
    /// <param name="outputType">Type of the output.</param>
    /// <returns><c>true</c> if [is reserved] [the specified output type]; otherwise, <c>false</c>.</returns>
    public bool IsReserved(int outputType)
    {
      // Both ends are inclusive; with a length of zero the end falls below the start and nothing
      // is reserved.
      return outputType >= this.RangeStart && outputType <= this.RangeEnd;
    }

    /// <summary>
    /// Determines if two reserved ranges overlap.
    /// </summary>
    /// <param name="other">The other.</param>
    /// <returns><c>true</c> if ranges overlap; otherwise, <c>false</c>.</returns>
    public bool OverlapsWith(ReservedOutputType other)
    {
      // Inclusive bounds: 100-104 and 104-110 overlap, 100-104 and 105-110 do not.
      return this.RangeEnd >= other.RangeStart && other.RangeEnd >= this.RangeStart;
    }

    /// <summary>
    /// Returns this reserved range
    /// </summary>
    /// <returns></returns>
    public IEnumerable<int> ReservedRange()
    {
      // A negative length throws from Enumerable.Range.
      return Enumerable.Range(this.RangeStart, this.Length);
    }


    /// <summary>
    /// Returns a <see cref="System.String"/> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String"/> that represents this instance.
    /// </returns>
    public override string ToString()
    {
      // Shows the package name when a package manager can find it, otherwise the package Guid, for
      // example "100-104" followed by the name.
      string name = null;
      if (PackageManager.Manager != null)
      {
        IGxPackage package = PackageManager.Manager.GetPackage(PackageId);
        if (package != null)
          name = package.Name;
      }
      return string.Format("{0}-{1} {2}", RangeStart, RangeEnd, name ?? PackageId.ToString());
    }
  }
}
