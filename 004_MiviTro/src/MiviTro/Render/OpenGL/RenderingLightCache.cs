/*
 * Keeps per-light state for the OpenGL renderer. RenderingLightPropsEx holds a light's shadow-map
 * texture id and shadow matrix, and LightManager gives each light a small integer slot.
 * GetLightIndex registers unseen lights in order, fills two mirrored dictionaries plus a props
 * map, and marks at most one enabled, shadow-casting light. Update clears shadow matrices so
 * NeedupdateShadowTexture reports true. Clear drops the slot assignments but keeps the props,
 * which only Dispose removes.
 */
using System;
using System.Collections.Generic;
using MiviTro.Geometry;
using MiviTro.Generics;

namespace MiviTro.Render.OpenGL
{
    internal  class RenderingLightPropsEx
    {
        IRenderingLight mlight;

        public RenderingLightPropsEx(IRenderingLight light)
        {
            mlight = light;
        }
        
        /// <summary>
        /// get the @RenderingLight
        /// </summary>
        /// 
        internal IRenderingLight light
        {
            get
            {
                return mlight;
            }
        }

        uint m_shadowMapTexture;
        internal uint shadowMapTexture
        {
            get
            {
                return m_shadowMapTexture;
            }
            set
            {
                m_shadowMapTexture = value;
            }
        }


        /// <summary>
        /// A null matrix marks the shadow data as stale, both before the first assignment and after
        /// Update.
        /// </summary>
        internal bool NeedupdateShadowTexture
        {
            get
            {
                return m_shadowMatrix == null;
            }
        }
        Matrix m_shadowMatrix;
        internal Matrix shadowMatrix
        {
            get
            {
                return m_shadowMatrix;
            }
            set
            {
                m_shadowMatrix = value;
            }
        }


        internal void Update()
        {
            m_shadowMatrix = null;
        }
    }



    public class LightManager : BaseObject
    {
        /// <summary>
        /// mLightsArray and mLightsIndexArray map light to slot and slot to light; GetLightIndex
        /// and Clear change them together.
        /// </summary>
        Dictionary<IRenderingLight, int> mLightsArray = new Dictionary<IRenderingLight, int>();
        Dictionary<int, IRenderingLight> mLightsIndexArray = new Dictionary<int, IRenderingLight>();
        Dictionary<IRenderingLight, RenderingLightPropsEx> LightsMap = new Dictionary<IRenderingLight, RenderingLightPropsEx>();

        /// <summary>
        /// Slot indices of the lights chosen for shadows.
        /// </summary>
        vdArray<int> mShaowLights = new vdArray<int>();
        internal vdArray<int> ShaowLights
        {
            get
            {
                return mShaowLights;
            }
        }
        internal const uint MAX_SHADOW_LIGHTS = 1;

        internal LightManager()
        {
        }

        public void Update(IRenderingLight light)
        {

            if (light != null && this.LightsMap.ContainsKey(light))
            {
                LightsMap[light].Update();
            }

            // A null light invalidates the shadow state of every known light.
            if (light == null  && this.LightsMap.Count>0)
            {
                foreach (KeyValuePair<IRenderingLight,RenderingLightPropsEx> item in LightsMap)
                {
                    item.Value.Update();
                }
            }

        }

        /// <summary>
        /// Eight slots at most; once they are full, unseen lights are not registered.
        /// </summary>
        private int maxLights
        {
            get
            {
                return 8;
            }
        }

        

        internal int GetLightIndex(IRenderingLight light)
        {

            if (light == null)
                return -1;

            // A light already registered keeps its slot.
            if (mLightsArray.Count > 0 && mLightsArray.ContainsKey(light))
                return mLightsArray[light];

            if (mLightsArray.Count < this.maxLights)
            {

                // A new slot equals the count before adding, so the first light gets 0 and the
                // second 1; the return below then yields this same index.
                int index = mLightsArray.Count;
                mLightsArray.Add(light, index);
                mLightsIndexArray.Add(index, light);



                // Props may remain from before a Clear, and are then reused with their shadow
                // state.
                if (!LightsMap.ContainsKey(light))
                {
                    LightsMap.Add(light, new RenderingLightPropsEx(light));
                }
                
                // A light is added only while no shadow light is registered, so the first enabled,
                // shadow-casting light wins.
                if (light.Enable && light.ApplyShadow && 1 > mShaowLights.Count)
                    mShaowLights.AddItem(index);

            }
            return mLightsArray.Count - 1;
        }

        internal void Clear()
        {

            mLightsArray.Clear();
            mLightsIndexArray.Clear();

            mShaowLights.RemoveAll();

        }

        public override void Dispose()
        {
            base.Dispose();

            Clear();

            LightsMap.Clear();
        }

        internal int Count
        {
            get
            {
                return mLightsArray.Count;
            }
        }
        

        /// <summary>
        /// Returns null for an empty manager, an unknown slot or a light without props.
        /// </summary>
        internal RenderingLightPropsEx this[int index]
        {
            get
            {
                if (this.Count == 0)
                    return null;

                if (!mLightsIndexArray.ContainsKey(index))
                    return null;

                IRenderingLight mlight = mLightsIndexArray[index];
                if (mlight == null)
                    return null;
                if (!LightsMap.ContainsKey(mlight))
                    return null;

                return LightsMap[mlight];
            }
        }










    }
}
