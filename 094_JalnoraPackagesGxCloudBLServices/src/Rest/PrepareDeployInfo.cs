/*
 * Declares the internal PrepareDeployResponse, which pairs an integer deploy ID with a
 * PrepareDeployInfo, and the public PrepareDeployInfo class, which holds Amazon S3 access keys,
 * token, bucket name and upload key alongside a local-deploy flag and local file path.
 */
namespace Jalnora.Packages.GxCloud.BL.Services.Rest
{
	internal class PrepareDeployResponse : BaseResponse
	{
		#region Public properties
		public PrepareDeployInfo PrepareDeployInfo { get; set; }
		public int DeployID { get; set; }
		#endregion
	}

	public class PrepareDeployInfo
	{
		public string AmazonS3ApiAccessKey { get; set; }
		public string AmazonS3SecretAccessKey { get; set; }
		public string AmazonS3Token { get; set; }
		public string AmazonS3BucketName { get; set; }
		public string UploadFileS3Key { get; set; }
		public bool IsLocalDeploy { get; set; }
		public string LocalFilePath { get ; set; }
	}
}
