/*
 * Recipe for a body: profile polylines, an extrusion direction, a matrix to world coordinates and
 * a recipe type.
 */
using Autodesk.AdvanceSteel.Geometry;
using System;

namespace Autodesk.AdvanceSteel.Modelling
{
    public interface IBodyRecipe
    {
        public Polyline3d[] Profiles { get; set; }

        public Vector3d ExtrusionDirection { get; set; }

        public Matrix3d Mat2WCS { get; set; }

        public eRecipeType Type { get; set; }
    }
}
