/*
 * Helpers and data holders for a GTA V script built on ScriptHookVDotNet. saveOutfit copies the
 * drawable and texture index of each ped component slot 0 to 11 into the D and T fields, and
 * setOutfit writes those same fields back, so setOutfit restores only what the most recent
 * saveOutfit call stored. The RequestModel overloads request a model and wait for it to load
 * before returning it. The nested classes group data: a prop to spawn, a cabinet with its props
 * and smashed state, and a set of animation names.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using System.Media;

namespace ThePalaceJewelHeist
{
    public partial class Main : Script
    {
        #region StandardClothing - Store player standard cloths
        /// <summary>
        /// Each call overwrites all 24 saved values, so a second save replaces the first outfit.
        /// </summary>
        private void saveOutfit(Ped ped)
        {

            // The number suffix of each D field is the component slot it was read from.
            D0 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 0);
            D1 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 1);
            D2 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 2);
            D3 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 3);
            D4 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 4);
            D5 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 5);
            D6 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 6);
            D7 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 7);
            D8 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 8);
            D9 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 9);
            D10 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 10);
            D11 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, 11);

            // Texture indices are read separately from drawables, and each T field pairs with the
            // D field of the same slot number.
            T0 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 0);
            T1 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 1);
            T2 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 2);
            T3 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 3);
            T4 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 4);
            T5 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 5);
            T6 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 6);
            T7 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 7);
            T8 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 8);
            T9 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 9);
            T10 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 10);
            T11 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, 11);

        }

        /// <summary>
        /// Reapplies each slot's saved drawable and texture. The last argument is the palette, and
        /// 1 is passed for every slot because saveOutfit stores no palette.
        /// </summary>
        private void setOutfit(Ped ped)
        {
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 0, D0, T0, 1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 1, D1, T1, 1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 2, D2, T2, 1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 3, D3, T3, 1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 4, D4, T4, 1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 5, D5, T5, 1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 6, D6, T6, 1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 7, D7, T7, 1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 8, D8, T8, 1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 9, D9, T9, 1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 10, D10, T10, 1);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, ped, 11, D11, T11, 1);
        }
        #endregion


        #region RequestModel - Loads a model by PedHash or by name
        // For loading a model based on ModalHash
        public Model RequestModel(PedHash Name)
        {
            // If the model is not in the CD image or is not valid, the else branch returns it at
            // once without waiting, so the caller can get a model that is not loaded.
            var model = new Model(Name);

            //Load model from memory
            model.Request(10000);

            //Verify that the model is valid before attempting to load
            if (model.IsInCdImage && model.IsValid)
            {
                while (!model.IsLoaded) Script.Wait(50);
                // This return is reached only after the loop sees IsLoaded become true, checking
                // every 50 ms. The 10000 passed to Request is Request's own timeout and does not
                // apply to this loop.
                return model;
            }
            else
            return model;
        }

        // For loading a model based on a string
        public Model RequestModel(string Name)
        {
            // Same steps as the PedHash overload. Here the Model constructor turns the name string
            // into a hash.
            var model = new Model(Name);

            //Load model from memory
            model.Request(10000);

            //Verify that the model is valid before attempting to load
            if (model.IsInCdImage && model.IsValid)
            {
                while (!model.IsLoaded) Script.Wait(50);
                return model;
            }
            else
                return model;
        }
        #endregion RequestModel - Loads a model by PedHash or by name

        #region PlaySound
        /// <summary>
        /// Has the object-and-EventArgs shape of an event handler, so it can be subscribed to an
        /// event. It only writes a line to the console.
        /// </summary>
        private static void player_SoundFinished(object sender, EventArgs e)
        {
            System.Console.WriteLine("The sound finished playing");
        }
        #endregion PlaySound
        #region SphereMath - Subfunction used to set the placement in spehere coords relative to where you want to look

        /// <summary>
        /// Starting angles in degrees and a radius for placing a point on a sphere around a look
        /// target. The fields are static, so every Main instance shares them.
        /// </summary>
        private static float _polarAngleDeg = 0;
        private static float _azimuthAngleDeg = 90;
        private static float _radius = 1.4f;
        #endregion SphereMath - Subfunction used to set the placement in spehere coords relative to where you want to look


        #region Props to spawn in array
        /// <summary>
        /// Bundles the model, position and rotation needed to spawn one prop. The fields are public
        /// and mutable.
        /// </summary>
        private class PropSpawnClass
        {
            public Model PropModel;
            public Vector3 Position;
            public Vector3 Rotation;

            public PropSpawnClass(Model PropModel, Vector3 Position, Vector3 Rotation)
            {
                this.PropModel = PropModel;
                this.Position = Position;
                this.Rotation = Rotation;
            }
        }
        #endregion Props to spawn in array

        #region Cabinets Variables
        /// <summary>
        /// Keeps one display cabinet's own prop together with its loot and glass props, so all
        /// three can be handled as a unit.
        /// </summary>
        private class Cabinets
        {
            public Prop CabinetProp;
            public Prop LootProp;
            public Prop GlassProp;
            /// <summary>
            /// Set through the constructor, and it stays public, so code can change it after
            /// construction.
            /// </summary>
            public bool Smashed;

            public Cabinets(Prop CabinetProp, Prop LootProp, Prop GlassProp, bool Smashed)
            {
                this.CabinetProp = CabinetProp;
                this.LootProp = LootProp;
                this.GlassProp = GlassProp;
                this.Smashed = Smashed;
            }
        }
        #endregion Cabinets Variables

        // Used to hold stealpainting animation variables
        private class StealPaintingVer01
        {
            /// <summary>
            /// Each field names the animation for one participant in the painting theft: player,
            /// cabinet, painting, bag and knife.
            /// </summary>
            public string PlayerAnimation;
            public string CabinetAnimation;
            public string PaintingAnimation;
            public string BagAnimation;
            public string KnifeAnimation;



            /// <summary>
            /// All five parameters are strings, so arguments in the wrong order still compile and
            /// only show up as the wrong animation on the wrong entity.
            /// </summary>
            public StealPaintingVer01(string PlayerAnimation, string CabinetAnimation, string PaintingAnimation, string BagAnimation, string KnifeAnimation)
            {
                this.PlayerAnimation = PlayerAnimation;
                this.CabinetAnimation = CabinetAnimation;
                this.PaintingAnimation = PaintingAnimation;
                this.BagAnimation = BagAnimation;
                this.KnifeAnimation = KnifeAnimation;
            }
        }

    }
}
