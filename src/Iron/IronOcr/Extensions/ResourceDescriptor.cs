/*
 * Carries a resource's key, path, location, name, description and optional bytes; the copy
 * constructor duplicates another descriptor so the copy can change on its own.
 */
using System;

namespace IronOcr.Extensions
{
    internal sealed class ResourceDescriptor  
    {

        public string Key { get; set; }

        public string Path { get; set; }

        public string Location { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public byte[] Data { get; set; }





        public ResourceDescriptor()
        {
        }

        public ResourceDescriptor(ResourceDescriptor source)
        {

            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            this.Key = source.Key;
            this.Path = source.Path;
            this.Location = source.Location;
            this.Name = source.Name;
            this.Description = source.Description;
            if (source.Data != null)
            {
                // Cloning gives the copy its own array, so writing to one descriptor's bytes
                // leaves the other unchanged; a null Data stays null.
                this.Data = (byte[])source.Data.Clone();
            }
        }
    }
}
