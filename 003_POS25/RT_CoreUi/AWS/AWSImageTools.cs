using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Amazon.S3;
using Amazon.S3.Model;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace RT_CoreUi.AWS
{
    /// <summary>
    /// Product, customer and work-order images kept in the company's S3 bucket: upload, signed
    /// links, download and a page that shows an image scaled to its window.
    /// </summary>
    public static class AWSImageTools
    {
        /// <summary>Hours a signed link stays valid.</summary>
        private const int PreSignedUrlHours = 12;

        /// <summary>Uploads the file under the key and returns the object's address, or null when the upload fails.</summary>
        public static async Task<string> UploadImageOnly(string filePath, string key, AmazonS3Client client, string bucketName,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var request = new PutObjectRequest
                {
                    BucketName = bucketName,
                    Key = key,
                    FilePath = filePath,
                    ContentType = ContentTypeOf(filePath)
                };
                await client.PutObjectAsync(request).ConfigureAwait(false);
                return ObjectUrl(client, bucketName, key);
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
                return null;
            }
        }

        /// <summary>A link to the object that works without credentials for a while.</summary>
        public static string GeneratePreSignedURL(string bucketName, string key, AmazonS3Client client)
        {
            var request = new GetPreSignedUrlRequest
            {
                BucketName = bucketName,
                Key = key,
                Verb = HttpVerb.GET,
                Expires = DateTime.UtcNow.AddHours(PreSignedUrlHours)
            };
            return client.GetPreSignedURL(request);
        }

        /// <summary>Downloads the image at the address; null when it can't be had.</summary>
        public static Image GetImageFromUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return null;
            }

            try
            {
                using (var web = new WebClient())
                using (var stream = new MemoryStream(web.DownloadData(url)))
                {
                    return new Bitmap(Image.FromStream(stream));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>A page showing the image scaled to fit its window, or an empty page without one.</summary>
        public static string BuildHTMLScalableImg(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return "<html><body></body></html>";
            }

            return "<html><head><style>html,body{margin:0;height:100%;}img{max-width:100%;max-height:100%;display:block;margin:auto;}</style></head>"
                + "<body><img src=\"" + WebUtility.HtmlEncode(url) + "\" /></body></html>";
        }

        private static string ObjectUrl(AmazonS3Client client, string bucketName, string key)
        {
            var serviceUrl = client.Config.ServiceURL;
            if (!string.IsNullOrWhiteSpace(serviceUrl))
            {
                return serviceUrl.TrimEnd('/') + "/" + bucketName + "/" + key;
            }

            return "https://" + bucketName + ".s3.amazonaws.com/" + key;
        }

        private static string ContentTypeOf(string filePath)
        {
            switch (Path.GetExtension(filePath)?.ToLowerInvariant())
            {
                case ".png": return "image/png";
                case ".gif": return "image/gif";
                case ".bmp": return "image/bmp";
                default: return "image/jpeg";
            }
        }
    }
}
