/*
 * Event data carrying what is needed to create a knowledge base from a remote one: URL, server
 * date, remote name, version list, root ids, remote version and Guid, and several flags.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Layers.Common;

namespace Jalnora.Architecture.Common.Events
{
  public class KBInternalCreationArgs : EventArgs
  {
    public KnowledgeBase KnowledgeBase { get; set; }
    public string Url { get; set; }
    public DateTime ServerDate { get; set; }
    public string RemoteKB { get; set; }
    public List<KBConnectionInfo.GXserverInfo.Version> Versions { get; set; }
    public int RemoteRootId { get; set; }
    public int LocalRootId { get; set; }
    public string RemoteVersion { get; set; }
    public Guid RemoteKBGuid { get; set; }
    public bool FullKB { get; set; }
    public bool FromBCP { get; set; }
    /// <summary>
    /// Nullable, so "not given" stays distinct from false.
    /// </summary>
    public bool? WWLocks { get; set; }

    public KBInternalCreationArgs(KnowledgeBase kb, string url, DateTime serverDate, string remoteKb, List<KBConnectionInfo.GXserverInfo.Version> versions,
      int rootId, string remoteVersion, Guid remoteKbGuid, bool fullKb, bool fromBCP, bool? wwLocks)
    {
      KnowledgeBase = kb;
      Url = url;
      ServerDate = serverDate;
      RemoteKB = remoteKb;
      Versions = versions;
      // The constructor's rootId goes to RemoteRootId. LocalRootId is not set here and stays 0
      // until assigned.
      RemoteRootId = rootId;
      RemoteVersion = remoteVersion;
      RemoteKBGuid = remoteKbGuid;
      FullKB = fullKb;
      FromBCP = fromBCP;
      WWLocks = wwLocks;
    }

  }
}
