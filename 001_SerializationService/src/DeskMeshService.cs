/*
 * Answers IDeskMesh requests with a new DeskMesh of fixed values each time, without reading the
 * name argument.
 */
using System;
using SerializationContract;

namespace SerializationService {
    public class DeskMeshService : IDeskMesh {
        public DeskMesh GetDeskMesh(string name) {
            var m = new DeskMesh();
            m.ID = 10;
            m.Name = "Plastic Mesh";
            m.Description = "aerated plastics ";
            // Set relative to local time at each call, so it differs between calls.
            m.Created = DateTime.Now.AddDays(-100);
            m.Price = 10.79f;
            m.Unit = "Piece";
            return m;
        }
    }
}
