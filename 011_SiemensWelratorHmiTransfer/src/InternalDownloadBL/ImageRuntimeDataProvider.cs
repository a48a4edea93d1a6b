using Siemens.Welrator.Hmi.Transfer.OMSFileReader;
using System;
using System.Collections.Generic;
using System.IO;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    internal class ImageRuntimeDataProvider
    {
        const int VersionNoCount = 4;

        //member to hold the image
        private ImageData imageData;

        //member to hold the runtime
        private RuntimeData runtimeData;

        private readonly IDeviceMapping deviceMapping;

        internal ImageRuntimeDataProvider(IDeviceMapping deviceMapping)
        {
            this.deviceMapping = deviceMapping;
        }

        /// <summary>
        /// Get the Image properties
        /// </summary>
        internal ImageData LatestImageData
        {
            get
            {
                if (imageData == null)
                {
                    Init();
                }
                return imageData;
            }
        }
        /// <summary>
        /// Get the runtime properties
        /// </summary>
        internal RuntimeData LatestRuntimeData
        {
            get
            {
                if (runtimeData == null)
                {
                    Init();
                }
                return runtimeData;
            }
        }

        /// <summary>
        /// Gets the Last images' (RTCV, ImageReleaseNo, ImageFile Path) and  
        /// Latest Runtime (PRCV, RuntimeReleaseNo, RuntimeFilePath)
        /// Where PRCV is a prerequiste for TCV and ReleaseNo defines the version of each.  
        /// File may have multiple versions of images, runtimes and we key on latest release numbers.
        /// </summary>
        private void Init()
        {
            //Process runtime first because it is needed to check the image compatibility

            string[] prcvs = deviceMapping.PRCV.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            // A part that is not a valid byte becomes 0 instead of failing, so "1.x.3" gives 1, 0,
            // 3.
            byte[] requiredPRCV = Array.ConvertAll(prcvs, (input) =>
            {
                byte temp;
                return byte.TryParse(input, out temp) ? temp : default(byte);
            });

            //OMS model file is present only in OMSdb/13.0.0.0 folder. Whereas the other files will be available in Operating Systems folder.
            string pathToModel = deviceMapping.AbsoluteOMSModelFilePath;
            // Both runtime and image readers need the model file, so nothing can be read without
            // it.
            if (!File.Exists(pathToModel))
            {
                throw new FileNotFoundException("The model file for RT files was not found.", pathToModel);
            }

            IList<byte> rtcv = null;
            IList<byte> runtimeReleaseNumber = null;
            string runtimeFilePath = null;

            List<string> runtimePaths = new List<string>();
            if (Directory.Exists(deviceMapping.RuntimeFolderPath))
            {
                runtimePaths.Add(deviceMapping.RuntimeFolderPath);
            }
            // Runtime files are also searched in the image folder, since a .fwf file there can
            // carry runtime data.
            if (Directory.Exists(Path.GetDirectoryName(deviceMapping.ImageFilePath)))
            {
                runtimePaths.Add(Path.GetDirectoryName(deviceMapping.ImageFilePath));
            }
            //Get latest Runtime Data, sets the Last PRCV, RTCV, and associated Version Nos
            InitRuntimeData(runtimePaths, requiredPRCV, ref rtcv, ref runtimeReleaseNumber, ref runtimeFilePath);

            string pathToImage = Path.GetDirectoryName(deviceMapping.ImageFilePath);

            //Get the latest Image Data, sets LastImageRTCV, imageReleaseNumber, filePath
            IList<byte> imageReleaseNumber = null;
            string filePath = null;
            InitImageData(pathToImage, pathToModel, ref imageReleaseNumber, ref filePath);

            imageData = new ImageData()
            {
                RTCV = rtcv,
                ReleaseNo = imageReleaseNumber,
                FilePath = filePath
            };

            runtimeData = new RuntimeData()
            {
                PRCV = requiredPRCV,
                ReleaseNo = runtimeReleaseNumber,
                FilePath = runtimeFilePath
            };

        }        

        private void InitImageData(string pathToImage, string pathToModel, ref IList<byte> imageReleaseNumber, ref string latestFilePath)
        {
            // When the image file is absent for an IL device, versions come from the mapping
            // instead of scanning files, and no file path is set.
            if (IsDataToBeFilledFromDeviceMappingFile())
            {
                imageReleaseNumber = ConvertToVersionArray(deviceMapping.ImageReleaseNo);
                //No need to fill FilePath to latestFilePath just looking at the version.
                return;
            }
            if (pathToImage == null || !Directory.Exists(pathToImage))
            {
                return;
            }

            // Every readable .fwf file is compared; the highest release number wins, compared
            // element by element from the first.
            foreach (var file in Directory.GetFiles(pathToImage, "*.fwf"))
            {
                var filePath = Path.Combine(pathToImage, file);
                IImageReader imageReader = new ImageReader(pathToModel);
                if (imageReader.Read(filePath))
                {
                    if (imageReleaseNumber == null)
                    {
                        imageReleaseNumber = imageReader.ReleaseNumber;
                        latestFilePath = filePath;
                    }
                    else
                    {
                        //Find the latest Release No
                        for (int i = 0; i < imageReleaseNumber.Count; i++)
                        {
                            if (imageReleaseNumber[i] > imageReader.ReleaseNumber[i])
                            {
                                //Latest value will compare greater as described in the interface-specification.
                                break;
                            }
                            else if (imageReleaseNumber[i] < imageReader.ReleaseNumber[i])
                            {
                                //Latest value will compare greater as described in the interface-specification.
                                imageReleaseNumber = imageReader.ReleaseNumber;
                                latestFilePath = filePath;
                                break;
                            }
                        }
                    }
                }
            }

            // An empty or missing release number is treated as no image found, so path and number
            // are cleared together.
            if (imageReleaseNumber == null || imageReleaseNumber.Count == 0)
            {
                imageReleaseNumber = null;
                latestFilePath = null;
            }
        }

        private bool IsDataToBeFilledFromDeviceMappingFile()
        {
            //we can add other conditions here if needed.
            return DownloadUtils.IsIlDownloadBehaviour(deviceMapping.HmiDevice) && deviceMapping.ImageFilePath != null && !File.Exists(deviceMapping.ImageFilePath);
        }

        private byte[] ConvertToVersionArray(string version)
        {
            if (version == null)
            {
                return null;
            }
            var versionNumbers = version.Split(new[] {'.'}, StringSplitOptions.RemoveEmptyEntries);
            // Exactly four parts are required; "1.2.3" or a part above 255 gives null.
            if (versionNumbers.Length != VersionNoCount)
            {
                return null;
            }
            var versionNumbersInBytes = new byte[VersionNoCount];
            for (int i = 0; i < VersionNoCount; i++)
            {
                if (!byte.TryParse(versionNumbers[i], out versionNumbersInBytes[i]))
                {
                    versionNumbersInBytes = null;
                    break;
                }
            }
            return versionNumbersInBytes;
        }
        

        /// <summary>
        /// Initializes the RuntimeData by populating RTCV and determining the ReleaseNumber
        /// </summary>
        /// <param name="requiredPRCV"></param>
        /// <param name="runtimeFilePath"></param>
        private void InitRuntimeData(IList<string> pathToFolders, byte[] requiredPRCV, 
            ref IList<byte> rtcv, ref IList<byte> runtimeReleaseNumber, ref string runtimeFilePath)
        {
            if (IsDataToBeFilledFromDeviceMappingFile())
            {
                rtcv = ConvertToVersionArray(deviceMapping.RTCV);
                //No need to fill FilePath to runtimeFilePath just looking at the version.
                return;
            }
            // With no existing folder the out values stay null.
            if (pathToFolders.Count <= 0)
            {
                return;
            }

            string pathToModel = deviceMapping.AbsoluteOMSModelFilePath;

            var files = new List<string>();
            foreach (var path in pathToFolders)
            {
                var combinedPath = new List<string>();
                combinedPath.AddRange(Directory.GetFiles(path, "*.ruf"));
                combinedPath.AddRange(Directory.GetFiles(path, "*.fwf"));
                combinedPath.ForEach((f) =>
                {
                    files.Add(Path.Combine(path, f));
                });

            }
            foreach (var file in files)
            {
                IRuntimeUpdateFileReader fileReader = new RuntimeUpdateFileReader(pathToModel);
                if (fileReader.Read(file))
                {
                    //Check if it works with our IL version
                    bool compatible = true;
                    // A file is compatible only when every part of the required PRCV matches; an
                    // empty required PRCV accepts every file.
                    for (int i = 0; i < requiredPRCV.Length; i++)
                    {
                        compatible &= requiredPRCV[i] == fileReader.PRCV[i];
                    }

                    if (compatible)
                    {
                        if (runtimeReleaseNumber == null || rtcv == null)
                        {
                            runtimeReleaseNumber = fileReader.ReleaseNumber;
                            rtcv = fileReader.RTCV;
                            runtimeFilePath = file;
                        }
                        else
                        {
                            //Find the latest Release No
                            for (int i = 0; i < runtimeReleaseNumber.Count; i++)
                            {
                                if (runtimeReleaseNumber[i] > fileReader.ReleaseNumber[i])
                                {
                                    //PRCV and Release No is latest
                                    break;
                                }
                                if (runtimeReleaseNumber[i] < fileReader.ReleaseNumber[i])
                                {
                                    //Latest value will compare greater as described in the interface-specification.
                                    runtimeReleaseNumber = fileReader.ReleaseNumber;
                                    rtcv = fileReader.RTCV;
                                    runtimeFilePath = file;
                                    break;
                                }

                            }
                        }
                    }
                }
            }
            // No compatible file found leaves all three results null together.
            if (runtimeReleaseNumber == null || runtimeReleaseNumber.Count == 0)
            {
                runtimeReleaseNumber = null;
                runtimeFilePath = null;
                rtcv = null;
            }

        }
    }
}
