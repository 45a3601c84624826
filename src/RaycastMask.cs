/*
 * Limits clicks and other UI raycasts on an Image to the sprite's non-transparent pixels. Unity's
 * canvas raycasting calls IsRaycastLocationValid, which maps the screen point into the
 * RectTransform and converts it to a pixel in the sprite's texture area, following the image
 * type's layout. The hit is accepted only when that pixel's alpha is above zero.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RectTransform))]
[RequireComponent(typeof(Image))]
public class RaycastMask : MonoBehaviour, ICanvasRaycastFilter
{
    private Image _image;
    private Sprite _sprite;

    private void Start()
    {
        _image = GetComponent<Image>();
    }

    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        // Read on each call so that a sprite swapped at runtime is sampled correctly.
        _sprite = _image.sprite;

        var rt = (RectTransform)transform;
        Vector2 localPoint;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, sp, eventCamera, out localPoint);
        // Adding the pivot times the size moves the origin to the rect's bottom-left corner: with
        // width 200 and pivot 0.5, local x -100 becomes 0 and local x 100 becomes 200.
        var p = new Vector2(localPoint.x + rt.pivot.x * rt.rect.width, localPoint.y + rt.pivot.y * rt.rect.height);

        var uv = _sprite.textureRect;
        var r = rt.rect;
        int x = 0,y = 0;

        switch (_image.type)
        {
            // Border zones map one rect unit to one texture pixel, counted from the nearest edge;
            // the middle zone scales the rect's remaining span onto the texture's remaining span,
            // matching how a sliced image stretches only its centre.
            case (Image.Type.Sliced):
                var border = _sprite.border;
                if (p.x < border.x)
                {
                    x = Mathf.FloorToInt(uv.x + p.x);
                }
                else if (p.x > r.width - border.z)
                {
                    x = Mathf.FloorToInt(uv.x + uv.width - (r.width - p.x));
                }
                else
                {
                    x =Mathf.FloorToInt(uv.x + border.x + (p.x - border.x) / (r.width - border.x - border.z) * (uv.width - border.x - border.z));
                }

                if (p.y < border.y)
                {
                    y = Mathf.FloorToInt(uv.y + p.y);
                }
                else if (p.y > r.height - border.w)
                {
                    y = Mathf.FloorToInt(uv.y + uv.height - (r.height - p.y));
                }
                else
                {
                    y = Mathf.FloorToInt(uv.y + border.y + (p.y - border.y) / (r.height - border.y - border.w) * (uv.height - border.y - border.w));
                }
                break;
            case (Image.Type.Simple):
            default:
                // Proportional mapping: with a 64-pixel-wide texture area and a rect 200 wide, p.x
                // of 100 gives uv.x plus 32.
                x = Mathf.FloorToInt(uv.x + uv.width * p.x / r.width);
                y = Mathf.FloorToInt(uv.y + uv.height * p.y / r.height);
                break;
        }

        try
        {
            var pixel = _sprite.texture.GetPixel(x, y);
            return pixel.a > 0;
        }
        catch (UnityException)
        {
            Debug.LogError("Mask texture not readable, set your sprite to Texture Type 'Advanced' and check 'Read/Write Enabled'");
            Destroy(this);
            return false;
        }

    }
}
