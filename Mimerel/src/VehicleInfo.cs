/*
 * Holds a vehicle's brand, model, type, year, engine volume and horse power as plain get/set
 * properties for display and editing in a property grid. The attributes group them under a
 * localized category and route Brand through a custom selection editor. RegulatorPress and
 * InjectorType are hidden from the grid but stay readable and writable in code.
 */
using System;

using System.ComponentModel;
using System.Drawing.Design;

namespace Mimerel
{
    /// <summary>
    /// Property grids and other ComponentModel consumers convert and present this type through
    /// VehicleInfoConverter.
    /// </summary>
    [TypeConverter(typeof(VehicleInfoConverter))]
    public class VehicleInfo : Form1.setParameters
    {
        private string brand = "ALFAROMEO";
        private string model = ""; 
        private string type = ""; 
        /// <summary>
        /// This default is evaluated once for each instance at construction, so it follows the
        /// system clock's current year.
        /// </summary>
        private uint year = (uint)DateTime.Now.Year; 
        private uint motorVolume = 0;
        private uint horsePower = 0; 
        private uint regulatorPress = 0; 
        private int injectorType = 0; 
        #region Параметры автомобиля
        /// <summary>
        /// Brand is chosen through VehicleBrandSelectionEditor instead of free text entry, starting
        /// from the "ALFAROMEO" default.
        /// </summary>
        [Editor(typeof(Editors.VehicleBrandSelectionEditor), typeof(UITypeEditor)), Shared.LocalizedCategory("VehicleInfo"), Shared.GlobalizedProperty("Brand")]
        public string Brand
        {
            get { return brand; }
            set { brand = value; }
        }

        [Shared.LocalizedCategory("VehicleInfo"), Shared.GlobalizedProperty("Model")]
        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        [Shared.LocalizedCategory("VehicleInfo"), Shared.GlobalizedProperty("Type")]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        [Shared.LocalizedCategory("VehicleInfo"), Shared.GlobalizedProperty("Year")]
        public uint Year
        {
            get { return year; }
            set { year = value; }
        }

        [Shared.LocalizedCategory("VehicleInfo"), Shared.GlobalizedProperty("MotorVolume")]
        public uint MotorVolume
        {
            get { return motorVolume; }
            set { motorVolume = value; }
        }

        [Shared.LocalizedCategory("VehicleInfo"), Shared.GlobalizedProperty("HorsePower")]
        public uint HorsePower
        {
            get { return horsePower; }
            set { horsePower = value; }
        }

        /// <summary>
        /// Browsable(false) keeps this out of the grid, so only code can change it from its zero
        /// default.
        /// </summary>
        [Shared.LocalizedCategory("VehicleInfo"), System.ComponentModel.Browsable(false)]
        public uint RegulatorPress
        {
            get { return regulatorPress; }
            set { regulatorPress = value; }
        }

        [Shared.LocalizedCategory("VehicleInfo"), System.ComponentModel.Browsable(false)]
        public int InjectorType
        {
            get { return injectorType; }
            set { injectorType = value; }
        }
        #endregion

        /// <summary>
        /// The flag is passed to the base unchanged, and nothing else is initialized here.
        /// </summary>
        public VehicleInfo(bool useStaticFields) : base(useStaticFields)
        {
        }
    }
}
