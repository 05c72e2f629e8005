/*
 * Locates named data sets under the user's application-data folder and remembers the current one
 * in application settings. Each data set is the pair name + ".DB.xsd" and name + ".DB.xml", and
 * every path method builds on GetFolder. Set selects a name and calls AddNewFile to copy template
 * files for any missing half before saving the setting.
 */
using System;
using System.IO;

namespace WindowsApplication4
{
    class DatabaseManager
    {
        public string Get()
        {
            return Properties.Settings.Default.DataFile;
        }

        public string GetPath()
        {
            return GetFolder() + Properties.Settings.Default.DataFile;
        }

        public string GetFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                    + Path.DirectorySeparatorChar + Properties.Settings.Default.DatabaseFolder + Path.DirectorySeparatorChar;
        }

        public string GetXmlPath()
        {
            return GetPath() + ".DB.xml";
        }

        public string GetStructurePath()
        {
            return GetPath() + ".DB.xsd";
        }

        // Scans the database folder and returns a string array
        public string[] GetList()
        {
            // An empty array means the folder was just created, while null from the general catch
            // signals any other failure.
            string[] list = new string[0];
            string path = GetFolder();
            try
            {
                list = Directory.GetFiles(path, "*.DB.xsd");
            }
            catch (DirectoryNotFoundException)
            {
                Directory.CreateDirectory(path);
                return list;
            }
            catch (Exception)
            {
                return null;
            }
            for (int i = 0; i < list.Length; i++)
            {
                // For example, folder + "shop.DB.xsd" becomes "shop", the name Set expects.
                list[i] = list[i].Replace(path, "").Replace(".DB.xsd", "");
            }
            return list;
        }

        public Boolean Set(string name)
        {
            string path = GetFolder() + name;
            // AddNewFile copies only absent files, so an existing half is kept.
            if(!(File.Exists(path + ".DB.xsd") && File.Exists(path + ".DB.xml")))
            {
                if(!AddNewFile(name)) return false;
            }
            // Reached only once both files exist, so a failed copy leaves the previous selection
            // saved.
            Properties.Settings.Default.DataFile = name;
            Properties.Settings.Default.Save();
            return true;
        }

        public Boolean AddNewFile(string name)
        {
            // Templates are read from the current working directory.
            string sourcePath = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar;
            string destPath = GetFolder();
            try
            {
                if (!File.Exists(destPath + name + ".DB.xsd"))
                    File.Copy(sourcePath + "template.DB.xsd", destPath + name + ".DB.xsd");
                if (!File.Exists(destPath + name + ".DB.xml"))
                    File.Copy(sourcePath + "template.DB.xml", destPath + name + ".DB.xml");
            }
            catch (Exception)
            {
                // An .xsd copied before a later failure is left in place.
                return false;
            }
            return true;
        }
    }
}
