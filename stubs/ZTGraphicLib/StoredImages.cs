// Stand-in for the maker's graphics library stored images: image names as an enum; an image is
// loaded from the Images folder of the program when its file exists, else a blank placeholder
// (a plain box for a control's image).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ZTGraphicLib.GraphicsObjects
{
    /// <summary>Names of the images the screens use; None (and its spellings) means no image.</summary>
    public enum ZTStoredImage
    {
        None = 0,
        NONE = None,
        none = None,
        Empty = None,
        IMG_NONE = None,
        Void = None,
        NoImage = None,
        ImgNull = None,
        img_90x90_Null = None,
        Image_Null = None,
        Nil = None,
        ZTEXT_NULL = None,
        Undefined = None,
        NullImage = None,
        Null = None,
        NULL_IMAGE_0 = None,
        NULL = None,
        ICO_NONE = None,
        ALPHA,
        ALTERNATIVES_STORED_IMAGE,
        ALTRI_PREFERITI_NORMAL,
        Advanced_sorting,
        ArrowLeft,
        ArrowLeft40x40White,
        ArrowRight,
        Arrow_Left,
        Arrow_Right,
        BACK_ARROW_STORED_IMAGE,
        BGM,
        Back,
        Back_Arrow,
        BlueBackArrow,
        BlueBackground,
        Blue_cutlery,
        Briefcaseedit,
        Business_process_management,
        Calendar,
        Calendar_add,
        Calendar_arrow,
        CancelIcon64,
        Caption_Ediit,
        Charms_Home,
        Clock_withe_withe,
        Close,
        CloseWindow,
        ConstImageHMGeneric,
        Credit_cards,
        Decline,
        Empty50Empty,
        Engineering,
        EntranceRow1,
        EvladexMenuBullet,
        EvladexMenuBulletChecked,
        ExclamationBlack,
        ExitRow1,
        FRECCIA_SX_N,
        FilterClose,
        FilterOpen,
        Fondo_Uniforme16_22,
        Forklift,
        Free,
        GenericRow1,
        HM3SelectDishItemImageNoQuantity,
        HM3SelectDishItemImageQuantity,
        HM3SelectDishItemImageQuantityAlt,
        Home,
        HomeButton,
        HomeIconSmall,
        HomeIcon_VS2012_BlueAliceborders,
        ICO_ARROW_BACK_36,
        ICO_BACK_URIEL_APPS,
        IEPD_ZTSiLightGrey_45_png,
        IMAGE69_STORED_IMAGE,
        IMG_ANOMALIA_ANOMALIA_EMERGENZA_21,
        IMG_ANOMALIA_ANOMALIA_MANUT_21,
        IMG_CANTEENNOTREADY,
        IMG_CANTEENREADY,
        IMG_CLOUD_FAULTY,
        IMG_CLOUD_OFFLINE,
        IMG_CLOUD_UNDEFINED,
        IMG_MenuBack35,
        IMG_StBigCarnet38,
        IMG_StBigEuro38,
        IMG_ZHA22_ARROW_CHECKIN,
        IMG_ZHA22_ARROW_CHECKOUT,
        IMG_ZHA22_MOTIVAZIONI,
        IMG_ZHA22_QRCODE_REVIEW,
        IMG_ZHA22_WIDGET_OFFLINE,
        IMG_ZHA22_ZTM_LOGO,
        Ico_A,
        Ico_AlertWarning,
        Ico_Biometric,
        Ico_Gear,
        Ico_Key,
        Ico_M,
        Ico_Settings,
        Ico_Test,
        Ico_Warning,
        IconArrowLeft,
        IconBack,
        IconBackArrowLeft,
        IconBackgroundOrange,
        IconHome,
        IconLeftNavigation,
        IconMeal,
        IconMenu,
        IconRightNavigation,
        ImageBack,
        ImageClear,
        ImageFrecciaDestra,
        ImageFrecciaSinistra,
        ImageHeaderHome,
        ImageHome,
        Img_btn_left,
        Internal_mail,
        JustificationImage,
        LargeDollarSign,
        LeftArrow,
        MaintIconClose,
        MaintIconPower,
        MaintIconReset,
        MaintIconRestart,
        Messages_Images_DeleteMsgImage_png,
        Nature1,
        OptionalButtons_ExitButton,
        OrangeLeftArrow,
        OrangeRightArrow,
        PageOkIcon64,
        Question,
        Report,
        Resource45,
        RightArrow,
        HOSTIMAGES_HOSTSTANDARD_GIF_RIGHTARROW = RightArrow,
        Save,
        Save2,
        SaveGreen48,
        ScreenBackgroundData,
        Shift,
        StoredImage1,
        Take_home,
        Timestamp,
        Vehicle_driverless,
        Warning,
        WhiteBackground,
        ZONE_ICON36x36,
        ZTNews,
        blank_Image,
        btn35_01_header_sx,
        calendar,
        checkMark12,
        checkMark12Disabled,
        down15,
        errorMsg43,
        ico_bloque_Preguntas_CenterW64_28,
        ico_bloque_Preguntas_CenterW64_31,
        ico_bloque_Preguntas_MsgErrorW64_13,
        ico_bloque_Preguntas_MsgInfoW64_14,
        ico_bloque_Preguntas_MsgWarningW64_12,
        infoMsg43,
        lock_edit1,
        post_it,
        warningMsg43,
        window_background_bis,
    }

    /// <summary>Loads stored images: the file from FormFactor.GetImageFilePath, else a blank bitmap or a plain box.</summary>
    public static class StoredImages
    {
        private static readonly Dictionary<string, Image> cache = new Dictionary<string, Image>();

        public static Image GetImage(ZTStoredImage image, Size size)
        {
            if (image == ZTStoredImage.None || size.Width <= 0 || size.Height <= 0)
            {
                return null;
            }
            return GetImage(FormFactor.GetImageFilePath(image), size);
        }

        /// <summary>The image file at the size; a missing file gives a blank bitmap, or a plain visible box when boxWhenMissing.</summary>
        public static Image GetImage(string path, Size size, bool boxWhenMissing = false)
        {
            if (size.Width <= 0 || size.Height <= 0)
            {
                return null;
            }
            string key = path + "|" + size + "|" + boxWhenMissing;
            lock (cache)
            {
                Image result;
                if (!cache.TryGetValue(key, out result))
                {
                    result = new Bitmap(size.Width, size.Height);
                    if (!string.IsNullOrEmpty(path) && File.Exists(path))
                    {
                        try
                        {
                            using (Image fromFile = Image.FromFile(path))
                            using (Graphics g = Graphics.FromImage(result))
                            {
                                g.DrawImage(fromFile, 0, 0, size.Width, size.Height);
                            }
                        }
                        catch (Exception)
                        {
                            // An unreadable file leaves the blank placeholder.
                        }
                    }
                    else if (boxWhenMissing)
                    {
                        using (Graphics g = Graphics.FromImage(result))
                        {
                            // See-through, so what lies under a transparent control still shows.
                            g.Clear(Color.FromArgb(0x40, 0x80, 0x80, 0x80));
                            g.DrawRectangle(Pens.Gray, 0, 0, size.Width - 1, size.Height - 1);
                        }
                    }
                    cache[key] = result;
                }
                return result;
            }
        }
    }
}
