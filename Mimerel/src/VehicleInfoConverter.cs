/*
 * Gives a design-time property list (for example a PropertyGrid) a fixed display order for an
 * object's visible properties. GetProperties takes the object's default property descriptors,
 * keeps only the browsable ones, and places them first in a hard-coded name order, then appends
 * any remaining browsable ones. GetPropertiesSupported returns true so that callers asking the
 * converter for sub-properties go on to use that reordered list.
 */
using System;
using System.ComponentModel;

namespace Mimerel {
    /// <summary>
    /// Works as a TypeConverter, so it only changes how properties are listed and shown, not the
    /// values they hold.
    /// </summary>
    public class VehicleInfoConverter : TypeConverter {
       
        /// <summary>
        /// Builds the result in three passes: count the browsable descriptors, place the named ones
        /// in a fixed order, then append any leftovers. Every slot write advances one shared index,
        /// and only browsable descriptors are written, so that index never exceeds the array size
        /// found in the first pass.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,
            object value, Attribute[] attributes) {
           
                // Reads the default descriptors of the instance itself rather than its type, so
                // the converter's own GetProperties is not consulted again here.
                PropertyDescriptorCollection pdcNormal = TypeDescriptor.GetProperties(value);
                int nCountProperties=0;
            
                // The array is sized to the browsable count only, so hidden properties never take
                // a slot.
                foreach (PropertyDescriptor pd in pdcNormal){
                    if(pd.IsBrowsable) nCountProperties++;
                }

                PropertyDescriptor[] pdcArray = new PropertyDescriptor[nCountProperties];
                // Resets the counter so it now serves as the next free slot index while the array
                // is filled.
                nCountProperties=0;

                // Reorder the properties:  
                PropertyDescriptor myProperty = pdcNormal["Brand"];
                // A name that is present but hidden is skipped without leaving a gap, so the next
                // listed name moves up one slot. For example, if Type is hidden, Year lands in
                // slot 2 instead of slot 3.
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["Model"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["Type"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["Year"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["HorsePower"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["MotorVolume"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                // The Set1 to Set5 entries are placed one after another in this block order.
                myProperty = pdcNormal["Set1"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["Set2"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["Set3"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }
                
                myProperty = pdcNormal["Set4"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["Set5"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["Lev"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["MapCompensationConst"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["CylinderCount"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["ProductionDate"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["UseCompansation"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["CHGOVERWITHRPM"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["SEQUENTALINJECTON"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["centerDiffPress"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["EcuRunMode"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                myProperty = pdcNormal["FULLPERIODSHIFT"];
                if(myProperty.IsBrowsable){
                    pdcArray[nCountProperties] = myProperty;
                    nCountProperties++;
                }

                // Any slots left over take the visible properties missing from the list, in their
                // default order.
                foreach (PropertyDescriptor pd in pdcNormal){
                    // Array.IndexOf compares by reference against the descriptors already placed,
                    // with unused null slots never matching, so each named descriptor is added
                    // only once. For example, with 25 browsable properties of which 20 are named,
                    // slots 0 to 19 hold the named ones and slots 20 to 24 the rest.
                    if(pd.IsBrowsable && Array.IndexOf(pdcArray, pd) < 0) pdcArray[nCountProperties++] = pd;
                }                    
            

                // Cast the PropertyDescriptor array to a PropertyDescriptorCollection object.
                PropertyDescriptorCollection pdcReordered = new PropertyDescriptorCollection(pdcArray);

                // Return the reordered PropertyDescriptorCollection object. 
                return pdcReordered;
        }
           
        /// <summary>
        /// Returning true tells callers that this converter supplies a property list, which lets a
        /// property grid expand the object and call GetProperties above.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context){
            return true; 
        }
    }
}
