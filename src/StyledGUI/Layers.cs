using UnityEngine;
using UnityEditor;

namespace Norsaza.StyledGUI
{
    public class Layers
    {
        /// <summary>
        /// One row of the layers table: reference, with texture beside it. mode 1 is the main row,
        /// which shows reference only; mode 0 is a plain channel; mode 2 adds the atlas index column.
        /// </summary>
        public static void Draw(Rect position, string category, string helpBox, string reference, string texture, float top, float down, int mode)
        {
            position.yMin += top;
            position.yMax -= down;

            if (mode == 1)
            {
                EditorGUI.LabelField(position, reference);
            }
            else
            {
                EditorGUI.LabelField(position, reference, mode == 2 ? texture + " | Atlas Index" : texture);
            }
        }

        /// <summary>
        /// prop's texture slot: a one-line field for a single texture, with its scale and offset
        /// fields on the next line where it has them; else the full texture field.
        /// </summary>
        public static void Draw(Rect position, MaterialProperty prop, string label, MaterialEditor editor, float top, float down)
        {
            position.yMin += top;
            position.yMax -= down;

            if (editor.IsSingleTextureProperty(label))
            {
                prop.textureValue = editor.TexturePropertyMiniThumbnail(position, prop, label, "");

                if (editor.IsTextureWithScaleOffsetProperty(label))
                {
                    position.y += 16;
                    editor.TextureScaleOffsetProperty(position, prop);
                }
            }
            else
            {
                prop.textureValue = editor.TextureProperty(position, prop, label);
            }
        }
    }
}
